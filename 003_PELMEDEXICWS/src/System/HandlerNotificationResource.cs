/*
 * Builds and sends the POST that delivers a handler notification for the current session, then
 * wraps the reply in a responses object that callers inspect through status-specific callbacks.
 * SendHandlerNotification asks the request-parameters object for the URI and headers, both read
 * from session parameters held by the shared web-service utility. It then posts the serialized
 * notification through CallAsync. A continuation records the HTTP status, decodes an error body
 * for 400, 401, 410 and 500, and disposes the response. Callers then call the Perform methods on
 * the returned object, and each one runs its handler only when the recorded status matches.
 */
namespace PELMEDEX.ICWS.System
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    public class HandlerNotificationResource : IResource
    {
        /// <summary>
        /// Has no fields of its own. Everything the request needs is read from session parameters
        /// at the moment GetUri and GetHeaderParameters are called, so the same instance gives
        /// whatever the session holds at that time.
        /// </summary>
        public class SendHandlerNotificationRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The 'as string' cast treats a stored value of any other type the same as a
                // missing one, so both fail the check below.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (null == sessionId)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The session id is percent-escaped before it is inserted, so an id of "a b"
                // yields /icws/a%20b/system/handler-notification. InvariantCulture keeps the
                // formatting independent of the thread's culture.
                string uriPath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/system/handler-notification", Uri.EscapeDataString(sessionId));
                string queryString = this.GetQueryString();
                return webServiceUtility.CreateUri(uriPath, queryString);
            }

            /// <summary>
            /// This endpoint takes no query parameters, so CreateUri always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is copied only when its session parameter exists and is a string. With
            /// neither present, the dictionary is returned empty and the call carries no extra
            /// headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (null != csrfToken)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (null != cookie)
                {
                    headers["Cookie"] = cookie;
                }

                return headers;
            }
        }
    
        /// <summary>
        /// Holds the outcome of one call: StatusCode plus, for the four error codes, a decoded
        /// error body. Every Perform method ignores a null handler and otherwise tests only
        /// StatusCode, so several can be called in a row and each decides independently.
        /// </summary>
        public class SendHandlerNotificationResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from the response header of the same name; it stays
            /// null for any other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            public void PerformIfResponseIs202(Action handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.Accepted)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Set only when a 400 reply had a body. If reading the body returned null, this stays
            /// null and the 400 handler receives null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(this.Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(this.Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (this.StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.Response500);
            }

            /// <summary>
            /// Counts the whole 2xx range as success, so 200, 202 and 204 all qualify; 299 is
            /// included and 300 is not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue <= 299;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Fires for every status outside 200–299, including the four decoded error codes. A
            /// caller that also registers a PerformIfResponseIs400 handler will therefore see a 400
            /// twice.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (!this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Fires only for statuses that none of the five specific methods handle. A 404, for
            /// example, reaches this handler and PerformOnFailureResponse, while a 400 reaches
            /// neither this one nor the 202 handler.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (null == handler)
                {
                    return;
                }

                if (
					this.StatusCode == global::System.Net.HttpStatusCode.Accepted ||
					this.StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
					this.StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
					this.StatusCode == global::System.Net.HttpStatusCode.Gone ||
					this.StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(this.StatusCode);
            }

            /// <summary>
            /// The setter is public. SendHandlerNotification's continuation sets it from the actual
            /// response; an object built without a call keeps the numeric default 0.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility without a null check, so a null utility only fails later, when GetUri
        /// first calls it.
        /// </summary>
        public HandlerNotificationResource(IWebServiceUtility webServiceUtility)
        {
            this._WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument checks, the URI and header construction, and the start of CallAsync all run
        /// synchronously. A missing session id therefore surfaces as a thrown ArgumentException
        /// rather than as a faulted task.
        /// </summary>
        public Task<HandlerNotificationResource.SendHandlerNotificationResponses> SendHandlerNotification(HandlerNotificationResource.SendHandlerNotificationRequestParameters requestParameters, PELMEDEX.ICWS.System.HandlerNotificationDataContract request)
        {
            if (null == requestParameters)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (null == request)
            {
                throw new ArgumentNullException("request");
            }


            // Captured by the continuation, which sets it to the numeric status that drives the
            // switch.
            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns this same instance as the task's result.
                HandlerNotificationResource.SendHandlerNotificationResponses responses = new HandlerNotificationResource.SendHandlerNotificationResponses();

                Uri uri = requestParameters.GetUri(this._WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);

                // SerializeToJson is evaluated now, when the call is made, not when the response
                // arrives.
                Task<IWebServiceResponse> responseTask = this._WebServiceUtility.CallAsync(
				    uri,
				    "POST",
				    request.SerializeToJson(),
					headers);

                // ExecuteSynchronously lets the continuation run on the thread that completed the
                // call where possible. TaskScheduler.Default keeps it off any scheduler the caller
                // is running on, and CancellationToken.None means it is never skipped.
                return responseTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing here faults the returned task, with the original
                            // AggregateException nested inside a new one. A cancelled call task
                            // does not take this branch; it throws when Result is read on the next
                            // line.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        IWebServiceResponse response = t.Result;

                        // The response is disposed once its status, header and body have been
                        // read, so all reading of it must stay inside this block.
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Only 400, 401, 410 and 500 read the body. A 202 or any other code
                            // leaves the switch with only StatusCode set.
                            switch (statusCode)
                            {
                                case 400:

                                    {
                                        string responseJson400 = response.ReadResponseAsString();
                                        if (null != responseJson400)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson400);
                                            responses.Response400 = data;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 401:
                                    // The header is stored before the body is read, so it is kept
                                    // even when the body comes back null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    {
                                        string responseJson401 = response.ReadResponseAsString();
                                        if (null != responseJson401)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson401);
                                            responses.Response401 = data;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 410:

                                    {
                                        string responseJson410 = response.ReadResponseAsString();
                                        if (null != responseJson410)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson410);
                                            responses.Response410 = data;
                                            return responses;
                                        }

                                        break;
                                    }
                                case 500:

                                    {
                                        string responseJson500 = response.ReadResponseAsString();
                                        if (null != responseJson500)
                                        {
                                            PELMEDEX.ICWS.Common.ErrorDataContract data = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseJson500);
                                            responses.Response500 = data;
                                            return responses;
                                        }

                                        break;
                                    }
                            }

                            // Reached for unlisted codes and for error codes whose body was null,
                            // so callers must allow a null error contract.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
