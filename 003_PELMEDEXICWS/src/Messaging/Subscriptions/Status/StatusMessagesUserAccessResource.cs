/*
 * Sends update (PUT) and delete (DELETE) requests for a status-messages user-access subscription
 * and turns each HTTP reply into a typed responses object. Each operation first checks its
 * arguments. Its nested request-parameters object then builds the session-scoped URI and the
 * CSRF-token and cookie headers from session parameters held by the injected IWebServiceUtility,
 * and the utility sends the request. A continuation records the status code, reads an
 * ErrorDataContract body for 400, 401, 410 and 500 replies, and completes the returned task with
 * the filled responses object. Callers should await that task before using the PerformIf... and
 * PerformOn... dispatch methods, because those methods only read what the continuation has already
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Status;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Status
{
    /// <summary>
    /// Defines an object through which operations can be performed with the associated web service endpoints.
    /// </summary>
    public class StatusMessagesUserAccessResource : IResource
    {
        /// <summary>
        /// Shared by both operations for session-parameter lookup, URI creation and sending. It is
        /// not null-checked here, so a null dependency fails only when an operation first uses it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of this class with a specified web service utility dependency.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility dependency.</param>
        public StatusMessagesUserAccessResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        ///<summary>
        ///Update a Status Messages User Access subscription.
        ///<para><b>User Agents:</b> .NET, WCF, HTTP</para>
        ///</summary>
        ///<param name="requestParameters"></param>
        ///<param name="request"></param>
        ///<remarks>
        ///<para>Required permissions: Any of [`none`]</para>
        ///</remarks>
        public Task<UpdateStatusMessagesUserAccessSubscriptionResponses> UpdateStatusMessagesUserAccessSubscription(UpdateStatusMessagesUserAccessSubscriptionRequestParameters requestParameters, StatusMessagesUserAccessSubscriptionDataContract request)
        {
            // Both checks run synchronously, so a null argument throws from the call itself rather
            // than producing a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            // Captured by the continuation's closure and overwritten there before the switch reads
            // it; -1 is only the value before any reply arrives.
            var statusCode = -1;
            try
            {
                var responses = new UpdateStatusMessagesUserAccessSubscriptionResponses();
                // GetUri throws ArgumentException if the session has no string "sessionId", so
                // this fails before any request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The subscription contract is sent as a JSON body; the returned task completes
                // with the raw web-service response.
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // With ExecuteSynchronously and the default scheduler, the continuation runs on
                // the thread that completes the call where possible, not on a captured
                // synchronization context. CancellationToken.None means the continuation itself is
                // never cancelled.
                return response.ContinueWith(t =>
                {
                    // A faulted task always has a non-null Exception, so the fallback message is
                    // not used in that case. Rethrowing the AggregateException faults the returned
                    // task with one wrapped inside another. A cancelled call is not faulted, so in
                    // that case reading t.Result below throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var webServiceResponse = t.Result;
                    // Disposes the response on every path out of the block, including the early
                    // returns and exceptions from deserialization, but only after the body has
                    // been read.
                    using (webServiceResponse)
                    {
                        // Stored before the switch so that every reply records its code, mapped or
                        // not. For example, a 200 reply skips every case and returns an object
                        // with only StatusCode set.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Only these four codes have a body read. If a body comes back null, the
                        // case breaks and the object is returned with its Response property left
                        // null, so the matching PerformIfResponseIs... handler receives null.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response400 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {

                                // The header is read before the body and kept even when the body
                                // is null and the case breaks.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response401 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response410 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response500 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }

                        }
                        // Reached by codes without a case, such as 200 or 404, and by mapped codes
                        // whose body was null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }

        ///<summary>
        ///Delete a Status Messages User Access subscription.
        ///<para><b>User Agents:</b> .NET, WCF, HTTP</para>
        ///</summary>
        ///<param name="requestParameters"></param>
        ///<remarks>
        ///<para>Required permissions: Any of [`none`]</para>
        ///</remarks>
        public Task<DeleteStatusMessagesUserAccessSubscriptionResponses> DeleteStatusMessagesUserAccessSubscription(DeleteStatusMessagesUserAccessSubscriptionRequestParameters requestParameters)
        {
            // As in the update call, this check throws synchronously instead of faulting the
            // returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            var statusCode = -1;
            try
            {
                var responses = new DeleteStatusMessagesUserAccessSubscriptionResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body. The URI and headers come from the same session parameters
                // as the update, so both operations target the same path and differ only in HTTP
                // method.
                var response = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return response.ContinueWith(t =>
                {
                    // Same fault handling as the update continuation: the rethrown
                    // AggregateException is wrapped again in the returned task's exception.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    var webServiceResponse = t.Result;
                    using (webServiceResponse)
                    {
                        // As with the update, the code is recorded first, so an unmapped reply
                        // such as 204 returns with only StatusCode set.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // The same four error codes are mapped as for the update; a null body
                        // leaves the matching Response property null.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response400 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {

                                // The header is kept even when the body turns out to be null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response401 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response410 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var responseTextValue = webServiceResponse.ReadResponseAsString();
                                if (responseTextValue != null)
                                {
                                    var deserializedValue = ErrorDataContract.CreateFromJson(responseTextValue);
                                    responses.Response500 = deserializedValue;
                                    return responses;
                                }
                                break;
                            }

                        }
                        // Reached by 204, by any other unmapped code, and by mapped codes with a
                        // null body.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Defines an object used to specify the request parameters for the associated operation.
        /// </summary>
        public class UpdateStatusMessagesUserAccessSubscriptionRequestParameters
        {

            /// <summary>
            /// Reads the session identifier from the utility at call time, so the URI always
            /// reflects the current session, not state stored in this object.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a missing value or a value of another type both lead
                // to the ArgumentException below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // EscapeDataString percent-encodes the identifier, so a value such as "a/b"
                // becomes "a%2Fb" and stays one path segment. InvariantCulture keeps the
                // formatting independent of the current culture.
                var uriPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/status/status-messages-user-access", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// This operation has no query parameters, so CreateUri always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds a string under the same key. If
            /// neither is present, an empty dictionary is returned and the call is still made
            /// without them.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var ININICWSCSRFTokenRequestHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFTokenRequestHeaderValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenRequestHeaderValue;
                }

                var CookieRequestHeaderValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (CookieRequestHeaderValue != null)
                {
                    headerParameters["Cookie"] = CookieRequestHeaderValue;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Provides a container for the expected responses of the associated operation.
        /// </summary>
        public class UpdateStatusMessagesUserAccessSubscriptionResponses
        {
            /// <summary>
            /// Authentication Header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            ///<summary>
            ///Success 200 response
            ///</summary>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored silently, as in every dispatch method of this class.
                if (handler == null)
                {
                    return;
                }
                // Only an exact 200 runs the handler; other 2xx codes such as 201 or 204 do not.
                if (this.StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Set only by the resource's continuation, and only when a 400 reply had a non-null
            /// body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                // May pass null when the 400 reply had no body.
                handler(Response400);
            }

            /// <summary>
            /// Filled only on a 401 reply with a body; WWW_Authenticate is set for any 401 reply.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                // May pass null when the 401 reply had no body.
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                // May pass null when the 410 reply had no body.
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                // May pass null when the 500 reply had no body.
                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // The range 200 through 299 is inclusive, so 204 counts as success while 199 and
                // 300 do not.
                var iStatus = (int)statusCode;
                return iStatus >= 200 && iStatus <= 299;
            }

            /// <summary>
            /// This runs alongside any matching PerformIfResponseIs... method. A 200 reply fires
            /// both PerformIfResponseIs200 and this handler when both are used.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Every code outside 200 to 299 fires this handler, including the mapped error codes.
            /// A 400 reply therefore fires both PerformIfResponseIs400 and this handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Fires only for codes that have no dedicated PerformIfResponseIs... method. For this
            /// operation, a 201 or 404 reply fires it, but 200 does not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == global::System.Net.HttpStatusCode.OK || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Defines an object used to specify the request parameters for the associated operation.
        /// </summary>
        public class DeleteStatusMessagesUserAccessSubscriptionRequestParameters
        {

            /// <summary>
            /// Builds the same path as the update operation from the same "sessionId" session
            /// parameter; a missing or non-string value throws ArgumentException before any request
            /// is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The identifier is percent-encoded, so it stays a single path segment.
                var uriPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/status/status-messages-user-access", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// No query parameters exist for this operation either.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Same header rule as for the update: each header is included only when the session
            /// holds a string value for it, otherwise it is left out.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var ININICWSCSRFTokenRequestHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFTokenRequestHeaderValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenRequestHeaderValue;
                }

                var CookieRequestHeaderValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (CookieRequestHeaderValue != null)
                {
                    headerParameters["Cookie"] = CookieRequestHeaderValue;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Provides a container for the expected responses of the associated operation.
        /// </summary>
        public class DeleteStatusMessagesUserAccessSubscriptionResponses
        {
            /// <summary>
            /// Authentication Header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            ///<summary>
            ///Success 204 response
            ///</summary>
            public void PerformIfResponseIs204(Action handler)
            {
                // Unlike the update's 200 check, this operation's success handler requires exactly
                // 204; a 200 reply does not run it.
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Receives the ErrorDataContract read from a 400 body, or null if the body was absent.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Receives the 401 error body or null; the authentication header is available
            /// separately through WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Receives the 410 error body or null when the reply had none.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Receives the 500 error body or null when the reply had none.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // Same inclusive 200 to 299 range as the update's responses object.
                var iStatus = (int)statusCode;
                return iStatus >= 200 && iStatus <= 299;
            }

            /// <summary>
            /// For a 204 reply, this handler and PerformIfResponseIs204 both fire when both are
            /// used.
            /// </summary>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Fires for any code outside 200 to 299, together with the matching
            /// PerformIfResponseIs... handler for the mapped error codes.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Fires only for codes without a dedicated method. Because 204 is the listed success
            /// code here, a 200 reply fires this handler for the delete operation.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode == global::System.Net.HttpStatusCode.NoContent || this.StatusCode == global::System.Net.HttpStatusCode.BadRequest || this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized || this.StatusCode == global::System.Net.HttpStatusCode.Gone || this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

    }
}
