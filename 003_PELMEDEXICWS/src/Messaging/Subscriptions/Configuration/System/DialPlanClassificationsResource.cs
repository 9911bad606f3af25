using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Client for the dial plan classification subscription endpoint. Create and delete address the
    /// same path, built from the session ID and the subscription ID, and differ only in HTTP method
    /// and body. Each call returns a task whose result sorts the reply by status code, so callers
    /// branch with the PerformIf methods instead of reading the raw response.
    /// </summary>
    public class DialPlanClassificationsResource: IResource
    {
        /// <summary>
        /// Shared by every call. It sends the request, builds the absolute URI, and supplies the
        /// session values (session ID, CSRF token, cookie) that go into the path and headers.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public DialPlanClassificationsResource(IWebServiceUtility webServiceUtility)
        {
            // Stored as given. Both the URI and header building read from this instance on every
            // call, so it must hold the current session before any request is made.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Create a message subscription.
        /// </summary>
        /// <remarks>Creates a message subscription, which can be used to receive notifications about data changes.</remarks>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // Argument checks run before any task is created, so a missing argument throws to the
            // caller directly instead of faulting the returned task.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The cast to object makes this a reference comparison. Any == operator the data
            // contract type might define is bypassed.
            if((object)request == null)
            {
                throw new ArgumentNullException("request");
            }

            int statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it in. The
                // same instance is the task result on every path.
                var responses = new CreateSubscriptionResponses();
                // Throws ArgumentException here, synchronously, when the session has no string
                // session ID or SubscriptionId is null.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized now, on the caller's thread, so later changes to the
                // request object do not affect what is sent.
                var t = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // The continuation runs whether the call succeeded or failed, because no
                // continuation option filters on outcome. A fault is rethrown inside it, so the
                // returned task faults too. Rethrowing wst.Exception, which is an
                // AggregateException, means awaiting callers see an AggregateException that wraps
                // the original one. ExecuteSynchronously runs the handling on the thread that
                // completed the call where possible. TaskScheduler.Default keeps it off any
                // captured UI or synchronization context. CancellationToken.None means the
                // continuation is never skipped.
                return t.ContinueWith<CreateSubscriptionResponses>(wst =>
                {
                    // Throw webServiceUtilityTask.Exception if we failed.
                    if (wst.IsFaulted) throw wst.Exception ?? new Exception("Unable to execute web service call");
                    // Otherwise, process the response.

                    using (var response = wst.Result)
                    {
                        // Set before the switch, so the PerformIf methods dispatch on status even
                        // when no body could be read.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch(statusCode)
                        {
                            // Each error branch reads the body while the response is still open,
                            // inside the using block. After the block ends the response is
                            // disposed and can no longer be read.
                            case 404:
                                var stringResponse_404 = response.ReadResponseAsString();
                                // A null body leaves Response404 unset. The method still returns
                                // the same responses object below, so a 404 handler can receive
                                // null data.
                                if(stringResponse_404 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_404);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            case 500:
                                var stringResponse_500 = response.ReadResponseAsString();
                                if(stringResponse_500 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_500);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                            // Handled the same way as 404 and 500. The error contract goes into
                            // its own slot, and only the slot matching the status is ever filled.
                            case 400:
                                var stringResponse_400 = response.ReadResponseAsString();
                                if(stringResponse_400 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_400);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The challenge header is captured before the body and regardless
                                // of whether a body follows. This lets callers see the required
                                // authentication scheme even when the error body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var stringResponse_401 = response.ReadResponseAsString();
                                if(stringResponse_401 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_401);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            case 410:
                                var stringResponse_410 = response.ReadResponseAsString();
                                if(stringResponse_410 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_410);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            // Statuses not listed, including the 200 success reply, return without
                            // reading the body. Only StatusCode is meaningful for them.
                            default:
                                return responses;
                            }
                            // Reached only when an error status had no body. The matching
                            // ResponseNNN stays null.
                            return responses;
                        }
                        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                } catch (Exception ex)
                {
                        throw;
                }
        }

        /// <summary>
        /// Delete a message subscription.
        /// </summary>
        /// <remarks>Deletes a message subscription.</remarks>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Checked before any request, so a null argument throws directly rather than through
            // the returned task.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                // Filled in by the continuation. The same instance is the task result on every
                // path.
                var responses = new DeleteSubscriptionResponses();
                // Throws ArgumentException here when the session holds no string session ID or
                // SubscriptionId is null.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A null body sends the DELETE with no content.
                var t = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);
                // The same continuation rules apply as for create. A faulted call rethrows an
                // AggregateException, ExecuteSynchronously plus TaskScheduler.Default avoids any
                // captured context, and CancellationToken.None means the continuation is never
                // skipped.
                return t.ContinueWith<DeleteSubscriptionResponses>(wst =>
                {
                    // Throw webServiceUtilityTask.Exception if we failed.
                    if (wst.IsFaulted) throw wst.Exception ?? new Exception("Unable to execute web service call");
                    // Otherwise, process the response.

                    using (var response = wst.Result)
                    {
                        // Recorded first, so status-based dispatch works even when the error body
                        // is null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch(statusCode)
                        {
                            // The body must be read here, before the using block disposes the
                            // response.
                            case 404:
                                var stringResponse_404 = response.ReadResponseAsString();
                                // When the body is null, Response404 stays null but the object is
                                // still returned. The 404 handler then receives null.
                                if(stringResponse_404 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_404);
                                    responses.Response404 = data;
                                    return responses;
                                }
                                break;
                            case 500:
                                var stringResponse_500 = response.ReadResponseAsString();
                                if(stringResponse_500 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_500);
                                    responses.Response500 = data;
                                    return responses;
                                }
                                break;
                            case 400:
                                var stringResponse_400 = response.ReadResponseAsString();
                                if(stringResponse_400 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_400);
                                    responses.Response400 = data;
                                    return responses;
                                }
                                break;
                            case 401:
                                // WWW-Authenticate is kept even when there is no error body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var stringResponse_401 = response.ReadResponseAsString();
                                if(stringResponse_401 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_401);
                                    responses.Response401 = data;
                                    return responses;
                                }
                                break;
                            case 410:
                                var stringResponse_410 = response.ReadResponseAsString();
                                if(stringResponse_410 != null)
                                {
                                    var data = ErrorDataContract.CreateFromJson(stringResponse_410);
                                    responses.Response410 = data;
                                    return responses;
                                }
                                break;
                            // The 204 reply and any unlisted status return without reading a body.
                            default:
                                return responses;
                            }
                            // Reached only for an error status with no body.
                            return responses;
                        }
                        }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
                } catch (Exception ex)
                {
                        throw;
                }
        }

        /// <summary>
        /// Specifies optional parameters, query parameters, and path parameters for the
        /// webservice operation.
        /// </summary>
        /// <seealso cref="DialPlanClassificationsResource.CreateSubscriptionResponses" />
        public class CreateSubscriptionRequestParameters
        {
            /// <summary>
            /// The resource ID, which can be any string that does not already exist in the
            /// collection.
            /// </summary>
            public String SubscriptionId { get; set; }

            /// <summary>
            /// Builds the full URI. The session ID must be stored as a string: a value of another
            /// type fails the "as String" cast and is reported as missing, just like an absent one.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected here. Any other string is accepted and escaped into the
                // path.
                var subscriptionId = SubscriptionId;
                if(subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Both values are escaped with EscapeDataString, so reserved characters cannot
                // change the path shape. For example, a subscription ID of "a/b" becomes "a%2Fb"
                // and stays one segment instead of adding a level. InvariantCulture keeps
                // formatting the same under any thread culture.
                var resourcePath = String.Format(global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/configuration/dial-plan-classifications/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// This operation takes no query parameters, so the query string is always empty.
            /// </summary>
            private String GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Copies the CSRF token and cookie from the session into request headers. Each is
            /// added only when the session holds it as a string, so an unauthenticated session
            /// produces an empty dictionary rather than headers with null values. The dictionary
            /// keys are used as the header names.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<String, Object>();
                // The session parameter and the header share one name, so the token is forwarded
                // unchanged.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if(cSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if(cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Contains all of the possible responses that the
        /// <see cref="DialPlanClassificationsResource.CreateSubscription" />
        /// operation can return.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// The value of the WWW-Authenticate response header.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.CreateSubscription" />
            /// web service call if and only if the response data contract is <see cref="Object" />.
            /// If the response status code is 200 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 200.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// </remarks>
            public void PerformIfResponseIs200(Action handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Filled only for a 404 reply with a body. Otherwise it is null.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.CreateSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.ResourceNotFound</c>.
            /// If the response status code is 404 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 404.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The resource doesn&#39;t exist. Most operations will return this status code when the session in
            /// the URL is invalid.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                var data = Response404;
                handler(data);
            }

            /// <summary>
            /// Filled only for a 500 reply with a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.CreateSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.ServerError</c>.
            /// If the response status code is 500 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 500.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The server encountered an unrecoverable error.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                // A null handler is ignored. The data passed can be null.
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                var data = Response500;
                handler(data);
            }

            /// <summary>
            /// Filled only for a 400 reply with a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.CreateSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.InvalidRequest</c>.
            /// If the response status code is 400 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 400.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// Request contained invalid parameter or data.  Can also be used for other exceptional
            /// conditions like internal communication errors.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                var data = Response400;
                handler(data);
            }

            /// <summary>
            /// Filled only for a 401 reply with a body. The challenge header is kept separately in
            /// WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.CreateSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.AuthenticationFailure</c>.
            /// If the response status code is 401 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 401.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The client specified invalid login credentials.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                var data = Response401;
                handler(data);
            }

            /// <summary>
            /// Filled only for a 410 reply with a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.CreateSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.ServerCannotFulfill</c>.
            /// If the response status code is 410 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 410.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The server cannot fulfill the current request.  For example: an invalid state transition
            /// was attempted or you tried to log into an interaction that has completed.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                var data = Response410;
                handler(data);
            }

            /// <summary>
            /// Execute <paramref name="handler" /> if the HTTP response code implies success.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code implies success.</param>
            /// <remarks>
            /// Most HTTP response codes implying success return content that should be processed according
            /// to the specific method that was called.  Although this is true in our case because we have
            /// already validated that the actual response matches the expected in <see cref="DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs200(System.Action)" />, this method checks if the response code itself implies a
            /// general concept of success.
            /// </remarks>
            private Boolean IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeInt = (int) statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }

            /// <summary>
            /// Perform <paramref name="handler" /> if the HTTP response code implies success.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code implies success.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform <paramref name="handler" /> if the HTTP response code does NOT imply success.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code does NOT imply success.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform <paramref name="handler" /> if the HTTP response code was not covered in any other
            /// <see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs200(System.Action)" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs404(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs500(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs400(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs401(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;or<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs410(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code is not covered in any other <see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs200(System.Action)" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs404(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs500(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs400(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs401(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;, or&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.CreateSubscriptionResponses.PerformIfResponseIs410(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />.
            /// </param>
            /// <remarks>
            /// This method essentially acts as the default case for a switch statement implementation, where
            /// the switch statement would be implemented like this:
            /// <para>
            /// <code>
            /// switch(StatusCode)
            ///    {
            ///          case OK:
            ///                 PerformIfResponseIs200
            ///          case NotFound:
            ///                 PerformIfResponseIs404
            ///          case InternalServerError:
            ///                 PerformIfResponseIs500
            ///          case BadRequest:
            ///                 PerformIfResponseIs400
            ///          case Unauthorized:
            ///                 PerformIfResponseIs401
            ///          case Gone:
            ///                 PerformIfResponseIs410
            ///          default:
            ///                 PerformDefault
            /// }
            /// </code>
            /// </para>
            /// </remarks>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                // This list must match the cases handled by the PerformIf methods. If a status is
                // added there without being added here, it would be dispatched twice.
                if(StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP response code.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Specifies optional parameters, query parameters, and path parameters for the
        /// webservice operation.
        /// </summary>
        /// <seealso cref="DialPlanClassificationsResource.DeleteSubscriptionResponses" />
        public class DeleteSubscriptionRequestParameters
        {
            /// <summary>
            /// The identifier for an existing message subscription.
            /// </summary>
            public String SubscriptionId { get; set; }

            /// <summary>
            /// The session ID must be a string. A missing value and a value of another type both
            /// produce the same ArgumentException.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected. The string is escaped into the path.
                var subscriptionId = SubscriptionId;
                if(subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Escaping keeps each ID in a single path segment: "a/b" is sent as "a%2Fb".
                // InvariantCulture avoids culture-dependent formatting.
                var resourcePath = String.Format(global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/configuration/dial-plan-classifications/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// DELETE takes no query parameters, so this is always empty.
            /// </summary>
            private String GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie only when the session holds them as strings. Absent
            /// values are omitted rather than sent as null.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<String, Object>();
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if(cSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if(cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Contains all of the possible responses that the
        /// <see cref="DialPlanClassificationsResource.DeleteSubscription" />
        /// operation can return.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// The value of the WWW-Authenticate response header.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.DeleteSubscription" />
            /// web service call if and only if the response data contract is <see cref="Object" />.
            /// If the response status code is 204 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 204.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// </remarks>
            public void PerformIfResponseIs204(Action handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }

            /// <summary>
            /// Set only for a 404 reply that had a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.DeleteSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.ResourceNotFound</c>.
            /// If the response status code is 404 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 404.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The resource doesn&#39;t exist. Most operations will return this status code when the session in
            /// the URL is invalid.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }
                var data = Response404;
                handler(data);
            }

            /// <summary>
            /// Set only for a 500 reply that had a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.DeleteSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.ServerError</c>.
            /// If the response status code is 500 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 500.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The server encountered an unrecoverable error.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                var data = Response500;
                handler(data);
            }

            /// <summary>
            /// Set only for a 400 reply that had a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.DeleteSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.InvalidRequest</c>.
            /// If the response status code is 400 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 400.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// Request contained invalid parameter or data.  Can also be used for other exceptional
            /// conditions like internal communication errors.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                var data = Response400;
                handler(data);
            }

            /// <summary>
            /// Set only for a 401 reply that had a body. The challenge header is kept separately.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.DeleteSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.AuthenticationFailure</c>.
            /// If the response status code is 401 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 401.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The client specified invalid login credentials.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                var data = Response401;
                handler(data);
            }

            /// <summary>
            /// Set only for a 410 reply that had a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Processes the response from the <see cref="DialPlanClassificationsResource.DeleteSubscription" />
            /// web service call if and only if the response data contract is <see cref="ErrorDataContract{WebServiceErrorCode}" /> where <c>ErrorCode == WebServiceErrorCode.ServerCannotFulfill</c>.
            /// If the response status code is 410 then the handler is called with response data.
            /// Otherwise, no action is taken.
            /// </summary>
            /// <param name="handler">The handler action that will be invoked if the response status code is 410.</param>
            /// <remarks>
            /// This method provides a helpful way of handling responses that have a well-known data
            /// contract.  It checks that the actual HTTP response code matches an expected response
            /// value, deserializes the response body into the well-known data contract, and then
            /// passes it on to the callback handler for further processing.
            /// <para>
            /// The server cannot fulfill the current request.  For example: an invalid state transition
            /// was attempted or you tried to log into an interaction that has completed.
            /// </para>
            /// </remarks>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                var data = Response410;
                handler(data);
            }

            /// <summary>
            /// Execute <paramref name="handler" /> if the HTTP response code implies success.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code implies success.</param>
            /// <remarks>
            /// Most HTTP response codes implying success return content that should be processed according
            /// to the specific method that was called.  Although this is true in our case because we have
            /// already validated that the actual response matches the expected in <see cref="DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs204(System.Action)" />, this method checks if the response code itself implies a general concept
            /// of success.
            /// </remarks>
            private Boolean IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeInt = (int) statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;
            }

            /// <summary>
            /// Perform <paramref name="handler" /> if the HTTP response code implies success.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code implies success.</param>
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform <paramref name="handler" /> if the HTTP response code does NOT imply success.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code does NOT imply success.</param>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform <paramref name="handler" /> if the HTTP response code was not covered in any other
            /// <see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs204(System.Action)" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs404(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs500(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs400(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs401(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;or<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs410(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />.
            /// </summary>
            /// <param name="handler">The callback handler that will be called with the HTTP response code if the HTTP response code is not covered in any other <see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs204(System.Action)" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs404(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs500(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs400(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;,&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs401(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />&lt;br /&gt;, or&lt;br /&gt;<see cref="PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System.DialPlanClassificationsResource.DeleteSubscriptionResponses.PerformIfResponseIs410(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" />.
            /// </param>
            /// <remarks>
            /// This method essentially acts as the default case for a switch statement implementation, where
            /// the switch statement would be implemented like this:
            /// <para>
            /// <code>
            /// switch(StatusCode)
            ///    {
            ///          case NoContent:
            ///                 PerformIfResponseIs204
            ///          case NotFound:
            ///                 PerformIfResponseIs404
            ///          case InternalServerError:
            ///                 PerformIfResponseIs500
            ///          case BadRequest:
            ///                 PerformIfResponseIs400
            ///          case Unauthorized:
            ///                 PerformIfResponseIs401
            ///          case Gone:
            ///                 PerformIfResponseIs410
            ///          default:
            ///                 PerformDefault
            /// }
            /// </code>
            /// </para>
            /// </remarks>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                // This list must stay in step with the PerformIf methods, or a status would be
                // dispatched twice or not at all.
                if(StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP response code.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
