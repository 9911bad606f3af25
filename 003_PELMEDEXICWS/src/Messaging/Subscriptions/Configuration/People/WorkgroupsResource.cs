/*
 * Wraps two REST calls on a subscription to workgroup changes: a PUT that creates it and a DELETE
 * that removes it. Each call takes a nested request-parameters object. That object builds the
 * relative URI from the session's sessionId and the caller's SubscriptionId, and copies the CSRF
 * token and cookie from session state into headers. The shared IWebServiceUtility then sends the
 * request. A continuation records the status code and, for 400, 401, 404, 410 and 500, parses the
 * JSON error body into a responses object, which callers inspect through Perform methods that each
 * run their handler only for matching codes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Keeps no state beyond the utility passed in, so one instance can issue any number of create
    /// and delete calls. Every session value is read from that utility at call time, not cached
    /// here.
    /// </summary>
    public class WorkgroupsResource : IResource
    {
        /// <summary>
        /// Gets the web service utility for the resource.
        /// </summary>
        /// <value>
        /// The web service utility for the resource.
        /// </value>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="WorkgroupsResource"/> class. 
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public WorkgroupsResource(IWebServiceUtility webServiceUtility)
        {
            // Stored without a null check; a null utility first fails when GetUri calls
            // GetSessionParameter on it, throwing NullReferenceException.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Carries the caller's input for a create call and turns it, together with session state,
        /// into the URI and header set that CreateSubscription passes to CallAsync.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws ArgumentException when this is null. It becomes the last
            /// path segment after escaping.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Returns the relative URI for the web service call.
            /// </summary>
            /// <param name="webServiceUtility">An <see cref="IWebServiceUtility"/> instance used when generating the Uri.</param>
            /// <returns>A relative Uri to be used as the target of the web service call.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // sessionId comes from session state, not from this object. A missing entry and a
                // non-string value both become null through the as cast, and both throw the
                // ArgumentException below. That exception is thrown synchronously from
                // CreateSubscription before any request starts.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // An empty string passes this null check and yields a path ending in
                // "workgroups/".
                var subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Both values are percent-escaped so reserved characters stay inside their own
                // segment. For example, sessionId "a b" and subscriptionId "x/y" give
                // /icws/a%20b/messaging/subscriptions/configuration/workgroups/x%2Fy.
                // InvariantCulture keeps the formatting independent of the thread's culture.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/workgroups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                // The path is relative; CreateUri combines it with the query string, which this
                // class leaves empty.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Gets the query string component to use when generating the Uri.
            /// </summary>
            /// <returns>The component of the query string.</returns>
            private string GetQueryString()
            {
                // No query parameters are defined for this operation.
                return string.Empty;
            }

            /// <summary>
            /// Gets the dictionary of header keys and values to use when calling the web service.
            /// </summary>
            /// <param name="webServiceUtility">An <see cref="IWebServiceUtility"/> instance used when generating the header parameters.</param>
            /// <returns>The dictionary of header keys and values.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built per call, so changing the returned set does not affect
                // later requests.
                var headerParameters = new Dictionary<string, object>();
                // Values are read from session state under the same names they are sent with. An
                // absent or non-string entry is skipped rather than sent empty, so the dictionary
                // can hold zero, one or two entries.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // The session's cookie string is forwarded verbatim as the Cookie header.
                var icwsToken = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (icwsToken != null)
                {
                    headerParameters["Cookie"] = icwsToken;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Make subscription for workgroup changes.
        /// </summary>
        /// <param name="requestParameters">Parameters for the operation.</param>
        /// <param name="request">Request filter.</param>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // These checks throw synchronously, so the caller sees the exceptions from the call
            // itself rather than from the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Holds the integer code for the switch in the continuation; -1 is only its value
            // before a response arrives.
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it as the task's result.
                var responses = new CreateSubscriptionResponses();
                // URI and headers are built before CallAsync, so a missing sessionId or
                // SubscriptionId fails here and no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Sends a PUT whose body is the JSON form of the request filter; the returned task
                // yields the raw response.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // Turns the raw response into a CreateSubscriptionResponses. ExecuteSynchronously
                // lets the continuation run on the thread that completes the call where possible.
                // CancellationToken.None means it is never skipped, and TaskScheduler.Default
                // keeps it off any caller's synchronization context.
                return responseTask.ContinueWith(t =>
                {
                    // Throwing inside the continuation makes the returned task fault, with the
                    // antecedent's AggregateException wrapped in another AggregateException. A
                    // cancelled antecedent is not faulted, so it reaches t.Result, which throws
                    // there.
                    if(t.IsFaulted)
		            {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when this block ends, so every header and body read
                    // must happen inside it.
                    using (var response = t.Result)
                    {
                        // StatusCode is set before the switch, so the Perform methods see the real
                        // code even for codes the switch does not handle.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only 400, 401, 404, 410 and 500 get a parsed body. Every other code,
                        // including success, returns with just StatusCode set.
                        switch (statusCode)
                        {
                            case 404:
                                var responseAsString404 = response.ReadResponseAsString();
                                // A null body leaves Response404 null, and PerformIfResponseIs404
                                // then passes null to its handler.
                                if (responseAsString404 == null)
                                {
                                    return responses;
                                }
                                // Parsing runs inside the continuation, so an exception from
                                // CreateFromJson faults the returned task instead of producing a
                                // result.
                                responses.Response404 = ErrorDataContract.CreateFromJson(responseAsString404);
                                return responses;

                            case 500:
                                var responseAsString500 = response.ReadResponseAsString();
                                if (responseAsString500 == null)
                                {
                                    return responses;
                                }
                                responses.Response500 = ErrorDataContract.CreateFromJson(responseAsString500);
                                return responses;

                            case 400:
                                var responseAsString400 = response.ReadResponseAsString();
                                if (responseAsString400 == null)
                                {
                                    return responses;
                                }
                                responses.Response400 = ErrorDataContract.CreateFromJson(responseAsString400);
                                return responses;

                            case 401:
                                // The challenge header is captured before the body is read, so it
                                // is kept even when the body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var responseAsString401 = response.ReadResponseAsString();
                                if (responseAsString401 == null)
                                {
                                    return responses;
                                }
                                responses.Response401 = ErrorDataContract.CreateFromJson(responseAsString401);
                                return responses;

                            case 410:
                                var responseAsString410 = response.ReadResponseAsString();
                                if (responseAsString410 == null)
                                {
                                    return responses;
                                }
                                responses.Response410 = ErrorDataContract.CreateFromJson(responseAsString410);
                                return responses;

                            // Covers 200 and any unlisted code such as 403; the caller tells them
                            // apart through StatusCode and the Perform methods.
                            default:
                                return responses;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Only synchronous failures reach this block, such as building the URI or headers
                // or starting CallAsync. It rethrows them with their original stack. Failures of
                // the call itself arrive through the returned task.
                throw;
            }
        }

        /// <summary>
        /// Holds the result of a create call: StatusCode plus, for the handled error codes, the
        /// parsed error body. Each Perform method checks the code itself and ignores a null
        /// handler. Several can be called in a row, and more than one may run for the same
        /// response.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Set only for a 401 response, from its WWW-Authenticate header; it stays null for
            /// every other code.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }


            /// <summary>
            /// OK
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Only exactly 200 runs this handler; 201 or 204 do not, although
                // PerformOnSuccessResponse accepts them.
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Gets or sets the 404 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Not Found
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                // Response404 is null here when the 404 response had no body.
                handler(this.Response404);
            }

            /// <summary>
            /// Gets or sets the 500 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Internal Server Error
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                // Response500 is null here when the 500 response had no body.
                handler(this.Response500);
            }

            /// <summary>
            /// Gets or sets the 400 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Bad Request
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                // Response400 is null here when the 400 response had no body.
                handler(this.Response400);
            }

            /// <summary>
            /// Gets or sets the 401 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Unauthorized
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                // The challenge header is not passed in; read WWW_Authenticate separately.
                handler(this.Response401);
            }

            /// <summary>
            /// Gets or sets the 410 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Gone
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                // Response410 is null here when the 410 response had no body.
                handler(this.Response410);
            }


            /// <summary>
            /// Treats 200 through 299 as success. For example, 204 gives true; 199, 300 and an
            /// unset StatusCode of 0 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// 2xx
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Passes the actual code so one handler can serve every 2xx value.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Not 2xx
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Any non-2xx code, including 1xx, 3xx and an unset 0, runs the handler. It can
                // run alongside a PerformIfResponseIs method for the same response.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Any response not handled by another any
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Skips exactly the codes that have their own PerformIfResponseIs method. For
                // example, a 403 or a 201 reaches the handler while a 404 does not. A 201 also
                // triggers PerformOnSuccessResponse.
                if (this.StatusCode == HttpStatusCode.OK || this.StatusCode == HttpStatusCode.NotFound || this.StatusCode == HttpStatusCode.InternalServerError || this.StatusCode == HttpStatusCode.BadRequest || this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(this.StatusCode);
            }
            
            
            /// <summary>
            /// Defaults to 0 until the continuation assigns it; with 0 only
            /// PerformOnFailureResponse and PerformDefault run their handlers.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Follows the same URI and header rules as the create parameters. The DELETE therefore
        /// targets the same path as the PUT, so one SubscriptionId addresses both.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws ArgumentException when this is null.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Returns the relative URI for the web service call.
            /// </summary>
            /// <param name="webServiceUtility">An <see cref="IWebServiceUtility"/> instance used when generating the Uri.</param>
            /// <returns>A relative Uri to be used as the target of the web service call.</returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string sessionId throws here, synchronously from
                // DeleteSubscription, before any request starts.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // The same escaping as the create path applies; each value stays inside its own
                // segment.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/workgroups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Gets the query string component to use when generating the Uri.
            /// </summary>
            /// <returns>The component of the query string.</returns>
            private string GetQueryString()
            {
                // No query parameters are defined for the delete operation.
                return string.Empty;
            }

            /// <summary>
            /// Gets the dictionary of header keys and values to use when calling the web service.
            /// </summary>
            /// <param name="webServiceUtility">An <see cref="IWebServiceUtility"/> instance used when generating the header parameters.</param>
            /// <returns>The dictionary of header keys and values.</returns>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // As with create, an absent or non-string entry is skipped rather than sent empty.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // The session's cookie string is forwarded verbatim as the Cookie header.
                var icwsToken = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (icwsToken != null)
                {
                    headerParameters["Cookie"] = icwsToken;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Delete current subscription for workgroup changes.
        /// </summary>
        /// <param name="requestParameters">Parameters for the operation.</param>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // This is the only argument check, since the delete sends no body.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                // Captured by the continuation, which fills it in and returns it as the task's
                // result.
                var responses = new DeleteSubscriptionResponses();
                // URI and headers are built before CallAsync, so missing required values fail here
                // and no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Sends a DELETE with a null body, so the URI and headers carry all the data.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                // Uses the same continuation options as the create call; the resulting task yields
                // a DeleteSubscriptionResponses.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call faults the returned task with a nested AggregateException. A
                    // cancelled call instead throws when t.Result is read.
                    if(t.IsFaulted)
		            {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response is disposed at the end of this block, after the header and body
                    // reads.
                    using (var response = t.Result)
                    {
                        // Set first so the Perform methods work for every code, including 204 and
                        // unlisted ones.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 404:
                                var responseAsString404 = response.ReadResponseAsString();
                                // A null body leaves Response404 null, and its handler then
                                // receives null.
                                if (responseAsString404 == null)
                                {
                                    return responses;
                                }
                                responses.Response404 = ErrorDataContract.CreateFromJson(responseAsString404);
                                return responses;

                            case 500:
                                var responseAsString500 = response.ReadResponseAsString();
                                if (responseAsString500 == null)
                                {
                                    return responses;
                                }
                                responses.Response500 = ErrorDataContract.CreateFromJson(responseAsString500);
                                return responses;

                            case 400:
                                var responseAsString400 = response.ReadResponseAsString();
                                if (responseAsString400 == null)
                                {
                                    return responses;
                                }
                                responses.Response400 = ErrorDataContract.CreateFromJson(responseAsString400);
                                return responses;

                            case 401:
                                // Captured before the body is read and kept even when the body is
                                // null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var responseAsString401 = response.ReadResponseAsString();
                                if (responseAsString401 == null)
                                {
                                    return responses;
                                }
                                responses.Response401 = ErrorDataContract.CreateFromJson(responseAsString401);
                                return responses;

                            case 410:
                                var responseAsString410 = response.ReadResponseAsString();
                                if (responseAsString410 == null)
                                {
                                    return responses;
                                }
                                responses.Response410 = ErrorDataContract.CreateFromJson(responseAsString410);
                                return responses;

                            // Covers 204 and any unlisted code; only StatusCode is set.
                            default:
                                return responses;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous setup failures with their original stack; call failures
                // arrive through the returned task.
                throw;
            }
        }

        /// <summary>
        /// Holds the result of a delete call. It has the same shape as the create result, except
        /// that the success check is for 204 instead of 200.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// Set only for a 401 response; it stays null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }


            /// <summary>
            /// NoContent
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Only 204 runs this handler; a 200 from the delete goes to PerformDefault and
                // PerformOnSuccessResponse instead.
                if (this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Gets or sets the 404 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Not Found
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                // Response404 is null here when the 404 response had no body.
                handler(this.Response404);
            }

            /// <summary>
            /// Gets or sets the 500 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Internal Server Error
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.Response500);
            }

            /// <summary>
            /// Gets or sets the 400 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Bad Request
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(this.Response400);
            }

            /// <summary>
            /// Gets or sets the 401 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Unauthorized
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                // The challenge header is not passed in; read WWW_Authenticate separately.
                handler(this.Response401);
            }

            /// <summary>
            /// Gets or sets the 410 <see cref="ErrorDataContract"/> instance.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Gone
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(this.Response410);
            }


            /// <summary>
            /// Treats 200 through 299 as success; for example, 204 gives true and an unset 0 gives
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// 2xx
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Not 2xx
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Any non-2xx code runs the handler, alongside any matching PerformIfResponseIs
                // method.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Any response not handled by another any
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Skips the codes that have their own PerformIfResponseIs method. Here 204 is
                // skipped but 200 is not, so a 200 reaches this handler and also
                // PerformOnSuccessResponse.
                if (this.StatusCode == HttpStatusCode.NoContent || this.StatusCode == HttpStatusCode.NotFound || this.StatusCode == HttpStatusCode.InternalServerError || this.StatusCode == HttpStatusCode.BadRequest || this.StatusCode == HttpStatusCode.Unauthorized || this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(this.StatusCode);
            }
            
            
            /// <summary>
            /// Defaults to 0 until the continuation assigns it from the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
