/*
 * Wraps two HTTP calls against one subscription resource, found at
 * "/icws/{sessionId}/messaging/subscriptions/configuration/recording-beep-tones/{subscriptionId}":
 * a PUT that sends a JSON body and a DELETE that sends none. Each call method asks its nested
 * request-parameter class for the URI and the headers, which are built from session values read
 * through the shared IWebServiceUtility. It then sends the request with CallAsync and attaches a
 * continuation that turns the HTTP status into a nested response object. The response objects keep
 * the status code, any parsed error body and the WWW-Authenticate header, and offer PerformIf...
 * callbacks so callers can branch on the outcome. The session parameter "sessionId" and the
 * caller's SubscriptionId must both be set before a call, otherwise an ArgumentException is thrown
 * before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.Hardware
{
    /// <summary>
    /// The only field is the utility; each call creates its own response object, so results from
    /// separate calls are never mixed through the instance.
    /// </summary>
    public class RecordingBeepTonesResource : IResource
    {
        /// <summary>
        /// Provides the session parameters, the URI builder and the HTTP transport for both call
        /// methods.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given and is first used when a call method builds the URI.
        /// </summary>
        public RecordingBeepTonesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that completes with a CreateSubscriptionResponses for any HTTP status;
        /// the task faults only when the transport call itself fails or is cancelled.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // These checks throw on the caller's thread, before any task exists, so null arguments
            // surface as ordinary exceptions rather than as a faulted task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }
            var statusCode = -1;
            try
            {
                // The response is created before the call so that the continuation below can
                // capture it and fill it in.
                var response = new CreateSubscriptionResponses();
                // GetUri throws ArgumentException here, synchronously, when "sessionId" or
                // SubscriptionId is missing, so no request is sent; the catch block rethrows it
                // unchanged.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT carries the serialized subscription contract as its body, along with the
                // CSRF-token and cookie headers when the session has them.
                var helper = _WebServiceUtility.CallAsync(
                    uri,
                    "PUT",
                    request.SerializeToJson(),
                    headerParams);
                // ExecuteSynchronously runs the status mapping on the thread that finishes the
                // HTTP call, and TaskScheduler.Default keeps it off any scheduler the caller may
                // have captured.
                return helper.ContinueWith(
                    t =>
                        {
                            // A faulted call rethrows its AggregateException so that the returned
                            // task faults as well; a cancelled call throws when t.Result is read
                            // below, which likewise faults the returned task.
                            if (t.IsFaulted == true)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }
                            // Disposing the transport response only after the body has been read
                            // and parsed means the error contracts stored on the response no
                            // longer depend on it.
                            using (var webServiceResponse = t.Result)
                            {
                                // StatusCode is set before the switch so that every outcome,
                                // including codes the switch does not list, can be seen by the
                                // caller.
                                response.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;
                                // Only the listed error codes have their bodies parsed; for
                                // example a 403 returns a response whose StatusCode is Forbidden
                                // with no error property set, so only PerformOnFailureResponse and
                                // PerformDefault will fire for it.
                                switch (statusCode)
                                {
                                    // 200 is the expected success and carries nothing to parse.
                                    case 200:
                                        break;
                                    case 404:
                                        // When the body reads as null the case breaks out and the
                                        // response is still returned, with Response404 left null,
                                        // so a 404 handler receives null.
                                        var responseString404 = webServiceResponse.ReadResponseAsString();
                                        if (responseString404 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString404);
                                            response.Response404 = error;
                                            return response;
                                        }
                                        break;
                                    case 500:
                                        var responseString500 = webServiceResponse.ReadResponseAsString();
                                        if (responseString500 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString500);
                                            response.Response500 = error;
                                            return response;
                                        }
                                        break;
                                    case 400:
                                        var responseString400 = webServiceResponse.ReadResponseAsString();
                                        if (responseString400 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString400);
                                            response.Response400 = error;
                                            return response;
                                        }
                                        break;
                                    case 401:
                                        // The header is captured before the body is read, so
                                        // WWW_Authenticate is set even when the 401 body is null.
                                        response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var responseString401 = webServiceResponse.ReadResponseAsString();
                                        if (responseString401 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString401);
                                            response.Response401 = error;
                                            return response;
                                        }
                                        break;
                                    case 410:
                                        var responseString410 = webServiceResponse.ReadResponseAsString();
                                        if (responseString410 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString410);
                                            response.Response410 = error;
                                            return response;
                                        }
                                        break;
                                    default:
                                        break;
                                }
            
                                // Reached for 200, for codes not listed in the switch, and for
                                // listed error codes whose body was null.
                                return response;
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

        /// <summary>
        /// Works the same way as CreateSubscription, except that it sends DELETE without a body and
        /// treats 204 rather than 200 as the expected success.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Thrown synchronously, as in CreateSubscription, so the returned task is never
            // created for a null argument.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            var statusCode = -1;
            try
            {
                var response = new DeleteSubscriptionResponses();
                // Missing "sessionId" or SubscriptionId throws here before anything is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE passes a null body; only the URI and the session headers identify the
                // subscription.
                var helper = _WebServiceUtility.CallAsync(
                    uri,
                    "DELETE",
                    null,
                    headerParams);
                // Same continuation settings as the PUT path: it runs inline on the completing
                // thread under the default scheduler.
                return helper.ContinueWith(
                    t =>
                        {
                            // Transport failure faults the returned task instead of producing a
                            // response object.
                            if (t.IsFaulted == true)
                            {
                                throw t.Exception ?? new Exception("Unable to execute web service call");
                            }
                            // The transport response is disposed once its status and body have
                            // been copied into the response.
                            using (var webServiceResponse = t.Result)
                            {
                                // Set first so that any status, listed or not, reaches the caller.
                                response.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int)webServiceResponse.StatusCode;
                                switch (statusCode)
                                {
                                    // 204 No Content is the expected success; a 200 here falls
                                    // through to default and is reported only through StatusCode.
                                    case 204:
                                        break;
                                    case 404:
                                        // A null body leaves Response404 null while StatusCode
                                        // still reads NotFound.
                                        var responseString404 = webServiceResponse.ReadResponseAsString();
                                        if (responseString404 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString404);
                                            response.Response404 = error;
                                            return response;
                                        }
                                        break;
                                    case 500:
                                        var responseString500 = webServiceResponse.ReadResponseAsString();
                                        if (responseString500 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString500);
                                            response.Response500 = error;
                                            return response;
                                        }
                                        break;
                                    case 400:
                                        var responseString400 = webServiceResponse.ReadResponseAsString();
                                        if (responseString400 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString400);
                                            response.Response400 = error;
                                            return response;
                                        }
                                        break;
                                    case 401:
                                        // Read before the body so the challenge header is kept
                                        // even when the 401 body is null.
                                        response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        var responseString401 = webServiceResponse.ReadResponseAsString();
                                        if (responseString401 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString401);
                                            response.Response401 = error;
                                            return response;
                                        }
                                        break;
                                    case 410:
                                        var responseString410 = webServiceResponse.ReadResponseAsString();
                                        if (responseString410 != null)
                                        {
                                            var error = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString410);
                                            response.Response410 = error;
                                            return response;
                                        }
                                        break;
                                    default:
                                        break;
                                }
            
                                // Reached for 204, for unlisted codes and for error codes with a
                                // null body.
                                return response;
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

        /// <summary>
        /// SubscriptionId comes from the caller, while the session id and the headers are read from
        /// the utility at call time.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a session value of any other type is treated the same
                // as a missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The id is copied once, so the check and the formatting below use the same value
                // even if the property is set again in between.
                var subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Each segment is escaped so that reserved characters stay inside their segment;
                // for example an id "a/b" becomes "a%2Fb" and remains one path segment.
                // InvariantCulture keeps the formatting independent of the current culture.
                var relativeUri = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/configuration/recording-beep-tones/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId));
                // The query string is empty, so the URI carries only the path.
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Headers are added only when the session holds a string value for them, so absent
            /// values are left out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The CSRF token is sent under the same name that is used to look it up in the
                // session.
                var iCWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFToken;
                }
                // The session cookie is forwarded as a raw Cookie header.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Callers may invoke several Perform methods in a row; each one checks its handler and
        /// StatusCode on its own, so more than one may fire for the same response.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The 200 handler takes no argument because no body is parsed for that status.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }
            /// <summary>
            /// The setter is internal so that only code in this assembly, such as the continuation
            /// in CreateSubscription, fills it.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The handler can receive null when the 404 response had no body.
            /// </summary>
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
            /// Filled only when a 500 response had a body to parse.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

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
            /// Filled only when a 400 response had a body to parse.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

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
            /// Filled only when a 401 response had a body; WWW_Authenticate is set independently of
            /// it.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Receives the parsed error; the authentication challenge is read separately from
            /// WWW_Authenticate.
            /// </summary>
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
            /// Filled only when a 410 response had a body to parse.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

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
            /// Treats the whole 2xx range as success: 200 and 204 give true, while 199, 300 and 404
            /// give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Fires for any 2xx, not just 200, so for this call a 201 would reach this handler and
            /// PerformDefault but no PerformIf handler.
            /// </summary>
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
            /// Fires for every non-2xx code, including the error codes that also have their own
            /// PerformIf handlers, so a 404 triggers both.
            /// </summary>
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
            /// Fires only for codes without a dedicated PerformIf method; for example 204 or 403
            /// reach this handler, while 200 or 410 do not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if ( StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Public setter; the continuation in CreateSubscription assigns it from the transport
            /// response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Builds the same path and headers as the create parameters, so a subscription created
        /// with a given id is deleted by passing the same id.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id stops the DELETE before it is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Each segment is escaped the same way as in CreateSubscriptionRequestParameters.
                var relativeUri = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/configuration/recording-beep-tones/{1}",
                    Uri.EscapeDataString(sessionId),
                    Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Only session values that are present and are strings become headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var iCWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWSCSRFToken;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Mirrors CreateSubscriptionResponses, but 204 No Content takes the place of 200 as the
        /// success outcome that has its own handler.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for exactly 204; other 2xx codes reach only PerformOnSuccessResponse and
            /// PerformDefault.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }
                handler();
            }
            /// <summary>
            /// Left null when the 404 response had no body.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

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
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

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
            /// Same 2xx range test as in the create responses: 204 gives true and 200 also gives
            /// true.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int statusCodeValue = (int) statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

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
            /// Any non-2xx code fires here, alongside its own PerformIf handler when it has one.
            /// </summary>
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
            /// For DELETE a 200 is not in the list below, so it fires this handler as well as
            /// PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if ( StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }
            /// <summary>
            /// Assigned by the DeleteSubscription continuation before any error body is parsed.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
