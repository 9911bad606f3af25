/*
 * Wraps two HTTP calls on a subscription's actions configuration: one puts a subscription and the
 * other deletes it, both at the same path under the current session. Each call first asks its
 * request-parameters class for the URI and headers, both taken from the session parameters of the
 * shared IWebServiceUtility. It then sends the request and maps the reply in a continuation. The
 * continuation stores the status code and, for 400, 401, 404, 410 and 500, parses the body as an
 * ErrorDataContract into a matching response class. Callers read the outcome by passing handlers
 * to that class's Perform methods, each of which runs only when the stored status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Resource designed to manage the actions section of a subscription.
    /// </summary>

    public class ActionsResource : IResource
    {
        /// <summary>
        /// Shared by both calls: it supplies the session parameters, builds the URIs and sends the
        /// requests.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;


        /// <summary>
        /// Constructor designed to instantiate the ActionsResource object.
        /// </summary>
        public ActionsResource(IWebServiceUtility webServiceUtility)
        {
            // No null check is made here, so a null utility surfaces only when a call first uses
            // it.
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// Get or create a new subscription
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // Argument checks and URI building run before any task exists, so their exceptions
            // reach the caller directly rather than through the returned task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            if (request == null)
                throw new ArgumentNullException("request");

            int statusCode = -1;

            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // returns it as the task's result.
                var responses = new CreateSubscriptionResponses();

                // GetUri throws ArgumentException if the session has no string sessionId or if
                // SubscriptionId is null; the headers carry only the session values that exist.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sends a PUT whose body is the request serialized to JSON.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

                // The continuation always runs, with no cancellation token, and
                // ExecuteSynchronously lets it run on the thread that completed the call where
                // possible; its return value or exception becomes the outcome of the returned
                // task.
                return task.ContinueWith(
                    t =>
                    {
                        // A failed call is rethrown from the continuation, so the returned task
                        // faults with an AggregateException that wraps the original
                        // AggregateException.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // The response is disposed when this block ends, so every body read must
                        // happen inside it.
                        using (var response = t.Result)
                        {

                        // StatusCode is set before any branch, so even an unlisted code such as
                        // 200 or 403 reaches the caller for PerformDefault and the success or
                        // failure handlers.
                        responses.StatusCode = response.StatusCode;

                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            case 404:
                            {
                                // A null body leaves Response404 null, and the 404 handler then
                                // receives null.
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                // Any non-null body is parsed, including an empty one.
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response404 = result;
                                return responses;
                            }
                            case 500:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response500 = result;
                                return responses;
                            }
                            case 400:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response400 = result;
                                return responses;
                            }
                            case 401:
                            {
                                // The WWW-Authenticate header is read before the body, so it is
                                // kept even when the body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response401 = result;
                                return responses;
                            }
                            case 410:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response410 = result;
                                return responses;
                            }
                            // Other codes, including the expected 200, carry no parsed body; only
                            // StatusCode is filled.
                            default:
                            {
                                return responses;
                            }
                        }
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows without wrapping, so the synchronous exceptions above keep their
                // original type and stack trace.
                throw;
            }
        }

        /// <summary>
        /// Delete a subscription
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;

            try
            {
                // Captured by the continuation below, which fills it and returns it as the task's
                // result.
                var responses = new DeleteSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sends a DELETE with no body; the reply is handled as in CreateSubscription,
                // except that the expected success is 204.
                var task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

                return task.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        using (var response = t.Result)
                        {

                        responses.StatusCode = response.StatusCode;

                        statusCode = (int)response.StatusCode;

                        switch (statusCode)
                        {
                            case 404:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response404 = result;
                                return responses;
                            }
                            case 500:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response500 = result;
                                return responses;
                            }
                            case 400:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response400 = result;
                                return responses;
                            }
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response401 = result;
                                return responses;
                            }
                            case 410:
                            {
                                var body = response.ReadResponseAsString();
                                if (body == null)
                                   return responses;
                                var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                responses.Response410 = result;
                                return responses;
                            }
                            default:
                            {
                                // Here 204 and every unlisted code return with only StatusCode
                                // filled.
                                return responses;
                            }
                        }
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


        #region Responses

        /// <summary>
        /// Result of CreateSubscription: StatusCode decides which of the handler methods run, and
        /// each internal ResponseNNN property holds the parsed error body for the code of the same
        /// number. Every method ignores a null handler.
        /// </summary>
        public class CreateSubscriptionResponses
        {

            public CreateSubscriptionResponses() { }

            /// <summary>
            /// Filled only for a 401 reply, from its WWW-Authenticate header; otherwise null.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs the handler with no argument on 200, the only success code this class names; no
            /// body is parsed for it.
            /// </summary>
            public void PerformIfResponseIs200(
                Action handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                    return;

                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    return;

                // Passes Response404, which is null when the reply body was null.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success; for example, 204 counts as success and 301 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(
                global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;

                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// Runs for any 2xx code, so on a 200 reply both this and PerformIfResponseIs200 fire.
            /// </summary>
            public void PerformOnSuccessResponse(
                Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs for every code outside 200 to 299, including 3xx codes and the error codes that
            /// also have their own handlers, so a 404 fires both this and PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(
                Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode) == false)
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs only for codes that no PerformIfResponseIs method covers; for example, 403
            /// triggers it and 410 does not.
            /// </summary>
            public void PerformDefault(
                Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// Every Perform method reads this at call time, so changing it after the call changes
            /// which handlers run.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Same shape as CreateSubscriptionResponses, but the expected success is 204 No Content,
        /// handled by PerformIfResponseIs204 and excluded from PerformDefault.
        /// </summary>
        public class DeleteSubscriptionResponses
        {

            public DeleteSubscriptionResponses() { }

            public String WWW_Authenticate { get; internal set; }

            public void PerformIfResponseIs204(
                Action handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                    return;

                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(
                Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(
                global::System.Net.HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;

                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            public void PerformOnSuccessResponse(
                Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Any 2xx code fires this, so a 204 reply runs both this handler and
                // PerformIfResponseIs204.
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            public void PerformOnFailureResponse(
                Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (IsSuccessStatusCode(StatusCode) == false)
                    handler(StatusCode);
            }

            public void PerformDefault(
                Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Unlike the create result, 200 is not excluded here, so a 200 reply to a delete
                // reaches PerformDefault.
                if (StatusCode == global::System.Net.HttpStatusCode.NoContent || StatusCode == global::System.Net.HttpStatusCode.NotFound || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }


        #endregion


        #region Request Parameters

        /// <summary>
        /// Supplies the URI and headers for CreateSubscription; SubscriptionId must be set before
        /// the call.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {

            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                {
                    // The sessionId comes from the utility's session state, not from this object,
                    // and a missing or non-string value throws.
                    var value = (webServiceUtility.GetSessionParameter("sessionId") as string);
                    if (value == null)
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                {
                    // Only null is rejected, so an empty SubscriptionId passes and yields a path
                    // ending in a slash.
                    var value = SubscriptionId;
                    if (value == null)
                        throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Both segments are escaped; for example, sessionId abc and SubscriptionId "a b/c"
                // give /icws/abc/messaging/subscriptions/configuration/actions/a%20b%2Fc.
                var path =
                    String.Format(CultureInfo.InvariantCulture,
                        "/icws/{0}/messaging/subscriptions/configuration/actions/{1}",
                    Uri.EscapeDataString((webServiceUtility.GetSessionParameter("sessionId") as string)), Uri.EscapeDataString(SubscriptionId));

                // CreateUri receives the path and an empty query string, since this call has no
                // query parameters.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // Always empty.
                string optionalQueryString = string.Empty;

                return optionalQueryString;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Each header is added only when the session holds it as a string, so absent
                // values are left out rather than sent empty, and the dictionary may end up empty.
                var parameters = new Dictionary<string, object>();
                var parameter0 = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if (parameter0 != null)
                {
                        parameters["PELMEDEX-ICWS-CSRF-Token"] = parameter0;
                }
                var parameter1 = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if (parameter1 != null)
                {
                        parameters["Cookie"] = parameter1;
                }
                return parameters;
            }
        }


        /// <summary>
        /// Builds the same URI and headers as CreateSubscriptionRequestParameters, for
        /// DeleteSubscription.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {

            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                {
                    var value = (webServiceUtility.GetSessionParameter("sessionId") as string);
                    if (value == null)
                        throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                {
                    var value = SubscriptionId;
                    if (value == null)
                        throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Same path as the create call; only the HTTP method tells the two calls apart.
                var path =
                    String.Format(CultureInfo.InvariantCulture,
                        "/icws/{0}/messaging/subscriptions/configuration/actions/{1}",
                    Uri.EscapeDataString((webServiceUtility.GetSessionParameter("sessionId") as string)), Uri.EscapeDataString(SubscriptionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                string optionalQueryString = string.Empty;

                return optionalQueryString;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Same rule as the create parameters: each header is included only when the
                // session holds it as a string.
                var parameters = new Dictionary<string, object>();
                var parameter0 = (webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string);
                if (parameter0 != null)
                {
                        parameters["PELMEDEX-ICWS-CSRF-Token"] = parameter0;
                }
                var parameter1 = (webServiceUtility.GetSessionParameter("Cookie") as string);
                if (parameter1 != null)
                {
                        parameters["Cookie"] = parameter1;
                }
                return parameters;
            }
        }


        #endregion
    }
}
