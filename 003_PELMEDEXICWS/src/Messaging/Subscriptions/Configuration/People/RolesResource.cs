// This file was generated. Do not modify this file.

using PELMEDEX.WebServices.Core;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.ICWS.Common;
using System.Globalization;
using System.Net;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Wraps two HTTP calls against one roles-subscription path: a PUT that creates a subscription
    /// from a JSON body and a DELETE that removes it. Each call method checks its arguments and has
    /// its nested request-parameters class build two things from session values held by the shared
    /// web-service utility: the URI (from the session id and SubscriptionId) and the header map. It
    /// then sends the request and, in a task continuation, copies the status code and any error
    /// body into a nested responses object. Callers read the outcome by passing delegates to that
    /// object's Perform methods. Each of those compares the stored StatusCode and runs its delegate
    /// at most once.
    /// </summary>
    public class RolesResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Both call methods share this for session values, URI building and the HTTP transport;
        /// the constructor stores it without a null check, so a null only fails at the first call.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public RolesResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Result of CreateSubscription. StatusCode is set first from the reply; each error
        /// property stays null unless that exact code came back with a non-null body.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Filled only on a 401 reply. It is read before the body, so it is set even when the
            /// 401 body is missing.
            /// </summary>
            public global::System.String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The handler takes no argument because a 200 reply's body is never read by
            /// CreateSubscription.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.OK) { return; }

                handler();
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Like the other status-specific methods, this does nothing for a null handler or a
            /// different code; on 404 the handler receives Response404, which is null when the
            /// reply had no body.
            /// </summary>
            public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success: 204 gives true, 300 gives false. The two methods
            /// below split every code between them, so for a non-null handler exactly one of them
            /// fires.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(global::System.Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires only for codes that none of the six specific methods cover. For example, a 201
            /// runs this handler and PerformOnSuccessResponse but not PerformIfResponseIs200, and a
            /// 409 runs this handler and PerformOnFailureResponse.
            /// </summary>
            public void PerformDefault(global::System.Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                var statusCode = StatusCode;
                if (statusCode == global::System.Net.HttpStatusCode.OK ||statusCode == global::System.Net.HttpStatusCode.NotFound ||statusCode == global::System.Net.HttpStatusCode.InternalServerError ||statusCode == global::System.Net.HttpStatusCode.BadRequest ||statusCode == global::System.Net.HttpStatusCode.Unauthorized ||statusCode == global::System.Net.HttpStatusCode.Gone) { return; }

                handler(statusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Argument checks and URI and header building all run before any request is sent. A null
        /// argument, or a missing sessionId or SubscriptionId, therefore throws straight from this
        /// method instead of faulting the returned task.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }

            // Receives the numeric code inside the continuation so the switch can match integer
            // cases; HttpStatusCode.NotFound becomes 404.
            var statusCode = -1;
            try
            {
                var responses = new CreateSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);


                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request contract is serialized to JSON and sent as the PUT body.
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // The continuation runs on the default scheduler, not on any scheduler current to
                // the caller. With ExecuteSynchronously it normally runs on the thread that
                // completed the call, and with CancellationToken.None it cannot itself be
                // cancelled.
                return response.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // with that exception wrapped once more. A cancelled call is not faulted; it
                    // reaches t.Result, which throws there instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The reply is disposed when this block ends, so every header and body read
                    // must happen inside it; the responses object keeps only copied values.
                    using (var httpResponse = t.Result)
                    {
                        responses.StatusCode = httpResponse.StatusCode;
                        statusCode = (int)httpResponse.StatusCode;

                        switch (statusCode)
                        {
                            // For each error code, a null body breaks out of the switch and
                            // reaches the final return with that code's property left null.
                            // Otherwise the body is parsed as an error contract.
                            case 404:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response404 = resultObject;

                                return responses;
                            }

                            case 500:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response500 = resultObject;

                                return responses;
                            }

                            case 400:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response400 = resultObject;

                                return responses;
                            }

                            case 401:
                            {
                                // The header is read before the body so a 401 without a body still
                                // exposes its authentication challenge.
                                responses.WWW_Authenticate = httpResponse.GetHeader("WWW-Authenticate");

                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response401 = resultObject;

                                return responses;
                            }

                            case 410:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response410 = resultObject;

                                return responses;
                            }

                            // Covers 200 and every other code not listed: only StatusCode is set
                            // and no body is read.
                            default:
                            {
                                return responses;
                            }
                        }

                        // Reached only from an error case that broke out because its body was
                        // null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                // Rethrows unchanged with the original stack. Exceptions raised before the
                // continuation is attached reach the caller directly, not through the task.
                throw;
            }
        }

        /// <summary>
        /// Holds the per-call input for the PUT. SubscriptionId must be set before the call, while
        /// the session id is taken from the utility, not from this object.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public global::System.String SubscriptionId {get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-string cast means a stored value of another type is treated the same as a
                // missing one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
            
                // Both values are percent-escaped so each stays a single path segment; a
                // SubscriptionId of "a/b" becomes "a%2Fb". The invariant culture keeps the
                // formatting the same on every machine.
                var formatted = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/roles/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                // The query part passed here is always empty for this route.
                return webServiceUtility.CreateUri(formatted, GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined for this operation, so the result is an empty
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                string result = string.Empty;
            
                return result;
            }

            /// <summary>
            /// Each of the two headers is added only when the session holds a string for it, so the
            /// map can be empty. The CSRF token and cookie values are passed through unchanged.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();

                var pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfToken != null)
                {
                    result["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    result["Cookie"] = cookie;
                }

                return result;
            }
        }

        /// <summary>
        /// Result of DeleteSubscription. It is filled the same way as CreateSubscriptionResponses,
        /// except that the expected success code is 204 instead of 200.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public global::System.String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 204 reply has no body to read, so the handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.NoContent) { return; }

                handler();
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.NotFound) { return; }

                handler(Response404);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.InternalServerError) { return; }

                handler(Response500);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.BadRequest) { return; }

                handler(Response400);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Unauthorized) { return; }

                handler(Response401);
            }

            internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Gone) { return; }

                handler(Response410);
            }

            /// <summary>
            /// Uses the same 200–299 test as the create responses. A 200 to a delete still counts
            /// as success here, but among the code-specific methods only PerformDefault reacts to
            /// it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(global::System.Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Code 204 takes the place of 200 in the excluded list, so a 200 reply to a delete
            /// runs this handler.
            /// </summary>
            public void PerformDefault(global::System.Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                var statusCode = StatusCode;
                if (statusCode == global::System.Net.HttpStatusCode.NoContent ||statusCode == global::System.Net.HttpStatusCode.NotFound ||statusCode == global::System.Net.HttpStatusCode.InternalServerError ||statusCode == global::System.Net.HttpStatusCode.BadRequest ||statusCode == global::System.Net.HttpStatusCode.Unauthorized ||statusCode == global::System.Net.HttpStatusCode.Gone) { return; }

                handler(statusCode);
            }

            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Builds the same URI and headers as CreateSubscription and sends DELETE. Validation
        /// failures throw synchronously before any request is made.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);


                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A null body makes this a request with no content.
                var response = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // Uses the same continuation settings, fault handling and reply disposal as
                // CreateSubscription.
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var httpResponse = t.Result)
                    {
                        responses.StatusCode = httpResponse.StatusCode;
                        statusCode = (int)httpResponse.StatusCode;

                        // An unhandled code, including the expected 204, leaves through the
                        // default case with only StatusCode set.
                        switch (statusCode)
                        {
                            case 404:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response404 = resultObject;

                                return responses;
                            }

                            case 500:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response500 = resultObject;

                                return responses;
                            }

                            case 400:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response400 = resultObject;

                                return responses;
                            }

                            case 401:
                            {
                                // Captured before the body is read so the challenge survives a 401
                                // with no body.
                                responses.WWW_Authenticate = httpResponse.GetHeader("WWW-Authenticate");

                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response401 = resultObject;

                                return responses;
                            }

                            case 410:
                            {
                                string result = httpResponse.ReadResponseAsString();
                                if (result == null) { break; }

                                var resultObject = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(result);
                                responses.Response410 = resultObject;

                                return responses;
                            }

                            default:
                            {
                                return responses;
                            }
                        }

                        // Reached when a handled error code came back with a null body, leaving
                        // its error property null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {
                // Rethrows with the original stack, exactly as in CreateSubscription.
                throw;
            }
        }

        /// <summary>
        /// Takes the same inputs and builds the same URI as the create parameters, so both
        /// operations address one subscription resource by SubscriptionId.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public global::System.String SubscriptionId {get; set; }
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
            
                // The path matches the PUT exactly; only the HTTP method tells create and delete
                // apart.
                var formatted = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/roles/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));
                return webServiceUtility.CreateUri(formatted, GetQueryString());
            }

            /// <summary>
            /// This route takes no query parameters, so the result is empty.
            /// </summary>
            private string GetQueryString()
            {
                string result = string.Empty;
            
                return result;
            }

            /// <summary>
            /// Sends the same optional CSRF token and cookie headers as the create request, each
            /// only when the session holds a string value.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();

                var pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfToken != null)
                {
                    result["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    result["Cookie"] = cookie;
                }

                return result;
            }
        }
    }
}
