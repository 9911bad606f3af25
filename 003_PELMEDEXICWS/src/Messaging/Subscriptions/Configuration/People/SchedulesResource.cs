namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    using global::System;
    using global::System.Globalization;
    using global::System.Collections.Generic;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.ICWS.Configuration;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// <para>Subscription service for the People configuration schedule object.</para>
    /// <para>A subscription to this resource will register for notifications about
    /// creation, deletion and modification of People schedule objects.</para>
    /// </summary>
    public class SchedulesResource : IResource
    {
        /// <summary>
        /// Never null-checked here; a null utility surfaces only when a request method first builds
        /// its URI or headers.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public SchedulesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <param name="requestParameters">Filtering parameters for the resource.</param>
        /// <param name="request"></param>
        /// <returns><see cref="CreateSubscriptionResponses"/> is returned for all responses.</returns>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // required parameter checks
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            // The object cast makes this a reference check even if the contract type overloads ==.
            if ((object)request == null) { throw new ArgumentNullException("request"); }
            // Set inside the continuation only. Its -1 start is never read outside it.
            int statusCode = -1;
            try
            {
                var responses = new CreateSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var restCallTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), @headers);
                // The returned task runs this continuation on the default scheduler with no
                // cancellation, so the caller's synchronization context is not captured.
                // ExecuteSynchronously keeps it on the thread that completed the call where
                // possible.
                return restCallTask.ContinueWith(t =>
                    {
                        // A faulted call is rethrown as its AggregateException, so the returned
                        // task faults with a nested AggregateException around the transport error.
                        // A cancelled call is not caught here; reading t.Result below throws
                        // instead.
                        if (t.IsFaulted) // unhandled exceptions cause faulted tasks
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block ends, so every body and header
                        // read must happen inside it.
                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            // The int copy selects the branch below. The enum value is what the
                            // PerformIf methods on the result later compare against.
                            statusCode = (int)response.StatusCode;
                            // Only these five error codes get a body parsed. A 200 or any other
                            // code returns with StatusCode set and no body read.
                            switch (statusCode)
                            {
                                case 404:
                                {
                                    // handle 404.
                                    string str;
                                    // A null body leaves Response404 null, so a 404 handler can
                                    // receive null. An empty or malformed body is passed to
                                    // CreateFromJson as is.
                                    if ((str = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract;
                                        errorDataContract = ErrorDataContract.CreateFromJson(str);
                                        responses.Response404 = errorDataContract;
                                    }
                                    break;
                                }

                                case 500:
                                {
                                    // handle 500.
                                    string str2;
                                    if ((str2 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract2;
                                        errorDataContract2 = ErrorDataContract.CreateFromJson(str2);
                                        responses.Response500 = errorDataContract2;
                                    }
                                    break;
                                }

                                case 400:
                                {
                                    // handle 400.
                                    string str3;
                                    if ((str3 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract3;
                                        errorDataContract3 = ErrorDataContract.CreateFromJson(str3);
                                        responses.Response400 = errorDataContract3;
                                    }
                                    break;
                                }

                                // The challenge header is kept for 401 only, before the body is
                                // read. On other codes WWW_Authenticate stays null.
                                case 401:
                                {
                                    // handle 401.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string str4;
                                    if ((str4 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract4;
                                        errorDataContract4 = ErrorDataContract.CreateFromJson(str4);
                                        responses.Response401 = errorDataContract4;
                                    }
                                    break;
                                }

                                case 410:
                                {
                                    // handle 410.
                                    string str5;
                                    if ((str5 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract5;
                                        errorDataContract5 = ErrorDataContract.CreateFromJson(str5);
                                        responses.Response410 = errorDataContract5;
                                    }
                                    break;
                                }

                            }

                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously,
                       TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The catch only rethrows. Argument errors from GetUri, such as a missing
                // sessionId or SubscriptionId, are thrown synchronously from this method and do
                // not fault the returned task.
                throw;
            }
        }

        /// <param name="requestParameters">Required parameters to call the resource.</param>
        /// <returns><see cref="DeleteSubscriptionResponses"/> is returned for all responses.</returns>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // required parameter checks
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            int statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var @headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body, so only the URI and session headers identify the
                // subscription.
                var restCallTask = _WebServiceUtility.CallAsync(uri, "DELETE", (string)null, @headers);
                return restCallTask.ContinueWith(t =>
                    {
                        // Rethrows as in CreateSubscription, so a transport failure faults the
                        // returned task with the wrapped exception.
                        if (t.IsFaulted) // unhandled exceptions cause faulted tasks
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Only these five error codes parse a body. A 204 or any unlisted code
                            // returns with only StatusCode set.
                            switch (statusCode)
                            {
                                case 404:
                                {
                                    // handle 404.
                                    string str;
                                    if ((str = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract;
                                        errorDataContract = ErrorDataContract.CreateFromJson(str);
                                        responses.Response404 = errorDataContract;
                                    }
                                    break;
                                }

                                case 500:
                                {
                                    // handle 500.
                                    string str2;
                                    if ((str2 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract2;
                                        errorDataContract2 = ErrorDataContract.CreateFromJson(str2);
                                        responses.Response500 = errorDataContract2;
                                    }
                                    break;
                                }

                                case 400:
                                {
                                    // handle 400.
                                    string str3;
                                    if ((str3 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract3;
                                        errorDataContract3 = ErrorDataContract.CreateFromJson(str3);
                                        responses.Response400 = errorDataContract3;
                                    }
                                    break;
                                }

                                case 401:
                                {
                                    // handle 401.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string str4;
                                    if ((str4 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract4;
                                        errorDataContract4 = ErrorDataContract.CreateFromJson(str4);
                                        responses.Response401 = errorDataContract4;
                                    }
                                    break;
                                }

                                case 410:
                                {
                                    // handle 410.
                                    string str5;
                                    if ((str5 = response.ReadResponseAsString()) != null)
                                    {
                                        ErrorDataContract errorDataContract5;
                                        errorDataContract5 = ErrorDataContract.CreateFromJson(str5);
                                        responses.Response410 = errorDataContract5;
                                    }
                                    break;
                                }

                            }

                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously,
                       TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Synchronous argument errors from GetUri escape here, before any task is created.
                throw;
            }
        }

        /// <summary>
        /// Carries per-call values for the PUT. Session values come from the utility each time a
        /// URI or header set is built.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {

            /// <summary>
            /// <para>Required for PUT.</para>
            /// <para>Identifies the requested subscription.</para>
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Both values must be present. A null or non-string session value throws
            /// ArgumentException before any request is sent. An empty SubscriptionId passes this
            /// check and yields a path ending in a slash.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // required parameter checks
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string subscriptionId = this.SubscriptionId;
                if (subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }

                // Both segments are percent-escaped, so a value such as "a/b" becomes "a%2Fb" and
                // stays one path segment. InvariantCulture keeps the format independent of the
                // thread's culture.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/schedules/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            /// <summary>
            /// There are no query parameters, so CreateUri always gets an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when the session holds a string for it. Sending without
            /// them is likely to give the 401 that Response401 describes.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                string csrfObj = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfObj != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfObj;
                }

                string cookieObj = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieObj != null)
                {
                    headers["Cookie"] = cookieObj;
                }
                return headers;
            }
        }

        /// <summary>
        /// Holds a single reply. Only the error property for the received code is filled, and the
        /// others stay null.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Filled only on a 401 reply. It is null when the server omitted the header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 200.</para>
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored rather than thrown on, as in every Perform method
                // below.
                if (handler == null)
                {
                    return;
                }
                // Only an exact 200 runs the handler. Another 2xx, such as 201, does not, but it
                // still reaches PerformOnSuccessResponse and PerformDefault.
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// The resource was not found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 404.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            /// <summary>
            /// An internal server error occurred.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 500.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// The request was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 400.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// <para>The request was not authorized.</para>
            /// <para>The caller must provide the PELMEDEX-ICWS-CSRF-Token and Cookie headers.</para>
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 401.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// The session expired.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 410.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Treats the 2xx range as success: 204 gives true, and 199 or 300 give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;
                return value >= 200 && value < 300;
            }

            /// <summary>
            /// Performs an action indicated by the provided handler on responses for which the status indicates success.
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The http status code is passed to the handler.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The success and failure handlers are exclusive. One or the other always runs for
                // a non-null handler, whatever the specific code.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action indicated by the provided handler on responses for which the status indicates failure.
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The http status code is passed to the handler.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action indicated by the provided handler on responses where no other matching <code>PerformIf</code> callback exists.
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The http status code is passed to the handler.</param>
            /// <remarks>
            /// The <see cref="PerformIfResponseIs200"/>, <see cref="PerformIfResponseIs404"/>, <see cref="PerformIfResponseIs500"/>, <see cref="PerformIfResponseIs400"/>, <see cref="PerformIfResponseIs401"/>, <see cref="PerformIfResponseIs410"/> and <see cref="PerformIfResponseIs200"/> methods chain responses together for handling multiple status codes with the same schema. If any of the responses are chained together, the <see cref="PerformDefault(Action{global::System.Net.HttpStatusCode})"/> method will not execute.
            /// </remarks>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Runs only for codes without a dedicated PerformIf method, for example 403 or
                // 201. It does not depend on which PerformIf methods the caller actually invoked.
                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.NotFound
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The setter is public, so a caller can change which handlers fire after the response
            /// has been parsed.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Same URI and header rules as the create parameters, with the same path template.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {

            /// <summary>
            /// <para>Required for DELETE.</para>
            /// <para>Identifies the requested subscription.</para>
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Missing session or subscription values throw before the DELETE is issued.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // required parameter checks
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string subscriptionId = this.SubscriptionId;
                if (subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }

                // The escaping rules match the PUT path, so the same SubscriptionId addresses the
                // same subscription.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/schedules/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Credentials are optional here. Missing ones are simply left out of the request.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                string csrfObj = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfObj != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfObj;
                }

                string cookieObj = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieObj != null)
                {
                    headers["Cookie"] = cookieObj;
                }
                return headers;
            }
        }

        /// <summary>
        /// Like the create responses, except that success is signalled by 204 rather than 200.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 204.</para>
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Only an exact 204 runs the handler. A 200 on delete falls through to
                // PerformDefault.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// The resource was not found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 404.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(Response404);
            }

            /// <summary>
            /// An internal server error occurred.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 500.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// The request was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 400.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }

            /// <summary>
            /// <para>The request was not authorized.</para>
            /// <para>The caller must provide the PELMEDEX-ICWS-CSRF-Token and Cookie headers.</para>
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 401.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            /// <summary>
            /// The session expired.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// <para>Executes the provided handler when the response is a 410.</para>
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The lambda expression's parameter will be the corresponding response object type.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;
                return value >= 200 && value < 300;
            }

            /// <summary>
            /// Performs an action indicated by the provided handler on responses for which the status indicates success.
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The http status code is passed to the handler.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action indicated by the provided handler on responses for which the status indicates failure.
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The http status code is passed to the handler.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action indicated by the provided handler on responses where no other matching <code>PerformIf</code> callback exists.
            /// </summary>
            /// <param name="handler">Can be specified as a lambda expression or an anonymous method. The http status code is passed to the handler.</param>
            /// <remarks>
            /// The <see cref="PerformIfResponseIs204"/>, <see cref="PerformIfResponseIs404"/>, <see cref="PerformIfResponseIs500"/>, <see cref="PerformIfResponseIs400"/>, <see cref="PerformIfResponseIs401"/>, <see cref="PerformIfResponseIs410"/> and <see cref="PerformIfResponseIs204"/> methods chain responses together for handling multiple status codes with the same schema. If any of the responses are chained together, the <see cref="PerformDefault(Action{global::System.Net.HttpStatusCode})"/> method will not execute.
            /// </remarks>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // NoContent takes the place of OK in the known set, so a 200 reply on delete still
                // reaches the default handler.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent
                    || StatusCode == global::System.Net.HttpStatusCode.NotFound
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Compared by exact value in each PerformIf method and by range in the success and
            /// failure helpers.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
