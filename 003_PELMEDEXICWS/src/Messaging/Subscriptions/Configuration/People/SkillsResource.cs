/*
 * Sends PUT and DELETE requests for skills configuration subscriptions and turns each HTTP reply
 * into a responses object that callers branch on. For each call, a request-parameters object reads
 * the session id from the shared IWebServiceUtility, joins it with its SubscriptionId to build the
 * URI, and copies the CSRF token and cookie from the same session store into headers. The utility
 * sends the request. A continuation then records the status code and, for 400, 401, 404, 410 and
 * 500, parses the body into an error contract. Session values must be stored on the utility before
 * any call, or URI building throws.
 */
using System;
using System.Globalization;
using System.Net;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Web service resource for Skills operations.
    /// </summary>
    public class SkillsResource : IResource
    {
        /// <summary>
        /// Web service utility.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new <see cref="SkillsResource"/>.
        /// </summary>
        /// <param name="webServiceUtility">IWebServiceUtility</param>
        public SkillsResource(IWebServiceUtility webServiceUtility)
        {
            // Must be non-null, because every call reads session values and sends its request
            // through this instance, and the constructor does not check it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Create subscription.
        /// </summary>
        /// <param name="requestParameters">Parameter values for the request.</param>
        /// <param name="request">ConfigObjectSubscriptionDataContract</param>
        /// <returns>A task that will perform the call to the web service.</returns>
        public global::System.Threading.Tasks.Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // Argument checks run before any task is created, so a null argument throws straight
            // from this method and does not come back as a faulted task.
            if(requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if(request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            // Written only inside the continuation. The switch below dispatches on this integer
            // form of the status.
            int statusCode = -1;
            try
            {
                // Created before the request is sent and captured by the continuation, which fills
                // it in and returns this same instance as the task result.
                var responses = new CreateSubscriptionResponses();

                // Both helpers run synchronously, so a missing session id or a null SubscriptionId
                // throws ArgumentException here, before any request goes out.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is the request contract serialized to JSON. The header dictionary may
                // be empty if the session holds neither a CSRF token nor a cookie.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // The continuation runs on the default scheduler with ExecuteSynchronously, so it
                // may run on the thread that completed the call. The returned task completes only
                // after the response has been read and parsed.
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // Throwing here faults the returned task. Because the thrown object is the
                        // antecedent's AggregateException, a caller that awaits sees that
                        // AggregateException, with the transport error nested inside it.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed once this block ends. Everything callers need
                    // (status, header value, parsed error bodies) is copied into the responses
                    // object before that.
                    using(var response = t.Result)
                    {
                        // Set for every status, including ones the switch does not handle, so the
                        // Perform methods can still branch on codes such as 200 or 403.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;


                        // Only these five codes read the body. For any other status, such as 200
                        // or 403, every ResponseNNN property stays null and only StatusCode is
                        // set.
                        switch(statusCode)
                        {
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                // A null body leaves Response404 null, so a 404 handler can
                                // receive null.
                                if(content404 != null)
                                {
                                    var data404 = Common.ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = data404;
                                }
                                break;


                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var data500 = Common.ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = data500;
                                }
                                break;


                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var data400 = Common.ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = data400;
                                }
                                break;


                            case 401:
                                // For 401, the WWW-Authenticate header is stored first and the
                                // error body is then parsed as for the other error codes.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");


                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var data401 = Common.ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = data401;
                                }
                                break;


                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var data410 = Common.ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = data410;
                                }
                                break;
                        }

                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Represents the set of parameters used to make the CreateSubscription call.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// Subscription Id
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Builds the absolute URI from the session id and SubscriptionId. Both are escaped, so
            /// with sessionId "abc" and SubscriptionId "x y" the path becomes
            /// "/icws/abc/messaging/subscriptions/configuration/skills/x%20y".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {

                // The "as string" cast means a session value of any other type is treated the same
                // as a missing one and triggers the exception below.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected. An empty string passes and yields a path ending in
                // "/skills/".
                string subscriptionId = SubscriptionId;
                if(subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // InvariantCulture keeps formatting independent of the current thread culture.
                // EscapeDataString also encodes "/", so an id holding a slash stays a single path
                // segment.
                var resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/skills/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId));
                // The query string is empty, so the URI is the resource path combined by the
                // utility.
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }


            /// <summary>
            /// This call takes no query parameters, so an empty string is passed on.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Collects the optional auth headers from the session store. Each one is added only
            /// when the stored value is a non-null string, under the same name used as its session
            /// key.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                return dictionary;
            }
        }

        /// <summary>
        /// Represents possible responses made by the CreateSubscription call.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// WWW-Authenticate
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 200.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored. The handler runs only for exactly 200; other 2xx
                // codes, such as 201, do not trigger it.
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.OK) return;
                handler();
            }

            /// <summary>
            /// Non-null only when the status was 404 and the body was present and parsed.
            /// </summary>
            internal Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 404.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs404(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.NotFound) return;
                // May pass null when the 404 reply had no readable body.
                handler(Response404);
            }

            /// <summary>
            /// Non-null only when the status was 500 and a body was read.
            /// </summary>
            internal Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 500.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs500(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// Non-null only when the status was 400 and a body was read.
            /// </summary>
            internal Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 400.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs400(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// Non-null only when the status was 401 and a body was read. The header value is kept
            /// separately in WWW_Authenticate.
            /// </summary>
            internal Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 401.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs401(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// Non-null only when the status was 410 and a body was read.
            /// </summary>
            internal Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 410.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs410(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }


            /// <summary>
            /// Treats the half-open range 200 to 299 as success. For example, 204 gives true, while
            /// 300 and 199 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs action specified by provided handler when the response represents success.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // This check and the one in PerformOnFailureResponse are exact complements, so for
                // any status exactly one of the two handlers runs.
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs action specified by provided handler when the response represents failure.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // Covers every non-2xx status, including redirects and the error codes that also
                // have their own PerformIf handlers.
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs action specified by provided handler when no other response matched. 
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // Skips the six statuses with dedicated handlers. A 201, for example, reaches this
                // handler and also PerformOnSuccessResponse. The default StatusCode of 0, if it
                // was never set, also reaches it.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }


            /// <summary>
            /// Will contain the HTTP-Status-Code of the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Delete subscription.
        /// </summary>
        /// <param name="requestParameters">Parameter values for the request.</param>
        /// <returns>A task that will perform the call to the web service.</returns>
        public global::System.Threading.Tasks.Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // DELETE sends no body, so only the parameters object is checked. A null throws
            // synchronously, as in CreateSubscription.
            if(requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                // Filled in by the continuation below in the same way as for CreateSubscription.
                var responses = new DeleteSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A null body is passed because DELETE carries no payload. The URI and headers are
                // built exactly as for the PUT.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // The antecedent's AggregateException faults the returned task, so a
                        // caller that awaits sees it with the transport error nested inside.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using(var response = t.Result)
                    {
                        // Recorded for every status, so the Perform methods can dispatch on codes
                        // outside the switch, including the expected 204.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;


                        // Only these five error codes read a body. A 204 or any other code leaves
                        // every ResponseNNN null.
                        switch(statusCode)
                        {
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                if(content404 != null)
                                {
                                    var data404 = Common.ErrorDataContract.CreateFromJson(content404);
                                    responses.Response404 = data404;
                                }
                                break;


                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var data500 = Common.ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = data500;
                                }
                                break;


                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var data400 = Common.ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = data400;
                                }
                                break;


                            case 401:
                                // Reads the challenge header before parsing the 401 body, as the
                                // create call does.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");


                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var data401 = Common.ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = data401;
                                }
                                break;


                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var data410 = Common.ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = data410;
                                }
                                break;
                        }

                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Represents the set of parameters used to make the DeleteSubscription call.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// Subscription Id
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Produces the same path as the create call. The two requests differ only in HTTP
            /// method and body.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {

                // A missing session id, or one of a non-string type, makes this throw before any
                // request is sent.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected. An empty id gives a path ending in "/skills/".
                string subscriptionId = SubscriptionId;
                if(subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Each value is escaped as a single path segment. For example, "a/b" becomes
                // "a%2Fb".
                var resourcePath = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/skills/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }


            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie only when each is a non-null string in the session
            /// store. The dictionary can therefore be empty.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    dictionary["Cookie"] = cookie;
                }

                return dictionary;
            }
        }

        /// <summary>
        /// Represents possible responses made by the DeleteSubscription call.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// WWW-Authenticate
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 204.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // The success handler here is keyed to 204, so a 200 reply to the DELETE does not
                // run it.
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            internal Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 404.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs404(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.NotFound) return;
                // Receives null if the 404 reply had no body to parse.
                handler(Response404);
            }

            internal Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 500.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs500(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            internal Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 400.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs400(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 401.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs401(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Performs action specified by provided handler if response is 410.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformIfResponseIs410(Action<Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }


            /// <summary>
            /// 2xx check, the same as in CreateSubscriptionResponses. For example, 204 gives true
            /// and 404 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Performs action specified by provided handler when the response represents success.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // Runs for any 2xx code. 204 triggers both this handler and
                // PerformIfResponseIs204.
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs action specified by provided handler when the response represents failure.
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // Runs for every non-2xx status. It does not depend on whether an error body was
                // parsed.
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs action specified by provided handler when no other response matched. 
            /// </summary>
            /// <param name="handler">Action to perform.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // NoContent takes the place of OK in this list, so a 200 reply to the DELETE
                // reaches this handler as well as PerformOnSuccessResponse.
                if(StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }


            /// <summary>
            /// Will contain the HTTP-Status-Code of the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
