/*
 * Sends PUT and DELETE requests for one subscription resource and turns each HTTP reply into a
 * typed result object. Each operation asks its request-parameter class for the URI and headers,
 * then calls the shared web service utility asynchronously. A continuation copies the status code
 * into a responses object and parses a JSON error body for 400, 401, 404, 410 and 500. Callers
 * then pass handlers to the PerformIf and PerformOn methods, and each handler runs only when the
 * stored status matches. The session ID, and optionally a token and a cookie, come from the
 * utility's session parameters, so a session must already exist before either operation is called.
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
    /// Nested types hold the request parameters and the typed responses for each operation, and the
    /// outer class itself holds only the utility it calls through.
    /// </summary>
    public class ClientConfigurationTemplatesResource : IResource
    {
        /// <summary>
        /// This one utility supplies session parameters, builds URIs and performs the HTTP calls
        /// for both operations.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// The utility is stored as given and is not checked for null, so a null value only fails
        /// later, when an operation first uses it.
        /// </summary>
        public ClientConfigurationTemplatesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The returned task completes with a responses object for any status code the server
        /// sends. It faults only when the call itself fails or is cancelled.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // Both argument checks throw synchronously to the caller rather than through the
            // returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // The continuation writes to this captured local, but nothing reads it after the
            // switch, so the result depends only on the responses object.
            int statusCode = -1;

            try
            {
                // The continuation closure captures this instance and fills it in once the reply
                // arrives.
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();

                // A missing session ID or subscription ID throws an ArgumentException here, before
                // any network call, and the exception reaches the caller directly.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The contract is serialized as JSON text and sent as the PUT body.
                string body = request.SerializeToJson();

                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(requestUri, "PUT", body, headers);

                // ExecuteSynchronously lets the mapping run on the thread that completed the call
                // where possible. TaskScheduler.Default keeps it off any scheduler that is current
                // for the caller.
                return task.ContinueWith<CreateSubscriptionResponses>(t =>
                {
                    // When the call faults, rethrowing faults this continuation too, so the
                    // caller's task carries the call's exception. A cancelled call is not caught
                    // here, but reading t.Result below then throws and faults the continuation as
                    // well.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, so its body and headers must
                    // be read inside it. The parsed objects stay valid after disposal.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // The status is stored before any body is read, so the Perform methods can
                        // still match a code whose body turns out to be absent.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // The switch compares the numeric value. For example, HttpStatusCode.Gone
                        // gives 410, which selects the last error case.
                        switch (statusCode)
                        {
                            // Each error case reads the body as text and parses it into an error
                            // contract. With no body, the matching ResponseNNN property stays null
                            // and the handler for that code receives null.
                            case 404:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response404 = errorObject;
                                        return responses;
                                    }
                                    // When the body is null, break leaves the switch and the same
                                    // responses object is returned below, with only the status
                                    // code set.
                                    break;
                                }

                            case 500:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response500 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            case 400:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response400 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            // The WWW-Authenticate header is captured before the body is read, so
                            // it is kept even when there is no JSON error body.
                            case 401:
                                {
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response401 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            case 410:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response410 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            // 200 and every status without a case of its own return at once, and
                            // the body is not read.
                            default:
                                {
                                    return responses;
                                }
                        }

                        // This is reached only through a break from an error case whose body was
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack trace for argument and URI errors raised
                // before the continuation is attached.
                throw;
            }
        }

        /// <summary>
        /// A caller sets SubscriptionId. The session ID comes from the utility, so the two together
        /// name the target resource.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// The URI is built from the session ID and SubscriptionId, and each missing value
            /// throws an ArgumentException that names it.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as cast turns a missing session value, or a value that is not a string, into
                // null, and both cases throw below.
                string sessionIdPathParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdPathParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string subscriptionIdOperationParameter = this.SubscriptionId;
                if (subscriptionIdOperationParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.",
                        "subscriptionId");
                }

                // Both values are escaped with Uri.EscapeDataString, so a slash in an ID becomes
                // %2F and stays inside one path segment. For example, a session ID of "a b"
                // becomes "a%20b".
                string relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/client-configuration-templates/{1}",
                    Uri.EscapeDataString(sessionIdPathParameter), Uri.EscapeDataString(subscriptionIdOperationParameter));
                // The utility combines the relative path with the query string, and that string is
                // always empty here.
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// This operation sends no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is added only when its session parameter is a string. A missing or
            /// non-string value leaves that header out, and no exception is thrown.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // The token header is copied from the session parameter of the same name when that
                // parameter is present.
                string pelmedex_icws_csrf_token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_icws_csrf_token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_icws_csrf_token;
                }

                // The Cookie header is copied from the session when present.
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// This object holds the status code and any parsed error body of one create call. Callers
        /// branch on the result by passing handlers to the Perform methods, and several methods can
        /// fire for one reply.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// This is set only for 401 replies. For every other status it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// 200 carries no parsed body, so the handler takes no arguments. A null handler is
            /// ignored by this method and by every Perform method below.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler.Invoke();
            }

            /// <summary>
            /// The continuation fills this only when a 404 reply had a body. Otherwise it stays
            /// null.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The handler runs only for 404 and receives the parsed error, which may be null.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                handler.Invoke(Response404);
            }

            /// <summary>
            /// The continuation fills this only when a 500 reply had a body.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler.Invoke(Response500);
            }

            /// <summary>
            /// The continuation fills this only when a 400 reply had a body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler.Invoke(Response400);
            }

            /// <summary>
            /// The continuation fills this only when a 401 reply had a body. The header value is
            /// kept separately in WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler.Invoke(Response401);
            }

            /// <summary>
            /// The continuation fills this only when a 410 reply had a body.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(Response410);
            }

            /// <summary>
            /// The range 200 to 299 counts as success. For example, 204 gives true and 301 gives
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNumber = (int)statusCode;
                return statusNumber >= 200 && statusNumber < 300;
            }

            /// <summary>
            /// This fires for any 2xx status, including codes such as 201 that have no specific
            /// handler here.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// This fires for every status outside 200 to 299, so a 404 reply triggers both this
            /// method and PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// This is the catch-all: the handler runs only when the status is not one of the six
            /// codes with a specific handler. For example, 409 calls the handler with Conflict, and
            /// 200 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// The continuation sets this before the object is returned, so callers always see the
            /// reply's actual status.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// The flow matches CreateSubscription, but there is no request body, and success is
        /// expected as 204 rather than 200.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // A null argument throws synchronously, before any task is created.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // The continuation writes to this captured local, but nothing reads it afterwards.
            int statusCode = -1;

            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();

                // A missing session ID or subscription ID throws here, before the DELETE is sent.
                Uri requestUri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A DELETE is sent with a null body. The cast picks the overload that takes a
                // string body.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(requestUri, "DELETE", (string)null, headers);

                // The continuation is scheduled the same way as in CreateSubscription, with the
                // same rules for faulted and cancelled calls.
                return task.ContinueWith<DeleteSubscriptionResponses>(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The body and headers must be read before the response is disposed at the end
                    // of this block.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // The status is recorded first, so the Perform methods work even when an
                        // error body is missing.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // 204 reaches the default branch and returns without reading a body.
                        switch (statusCode)
                        {
                            case 404:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response404 = errorObject;
                                        return responses;
                                    }
                                    // A null body leaves Response404 null and falls through to the
                                    // return after the switch.
                                    break;
                                }

                            case 500:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response500 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            case 400:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response400 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            // The WWW-Authenticate header is captured whether or not a JSON body
                            // follows.
                            case 401:
                                {
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response401 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            case 410:
                                {
                                    var json = response.ReadResponseAsString();
                                    if (json != null)
                                    {
                                        var errorObject = ErrorDataContract.CreateFromJson(json);
                                        responses.Response410 = errorObject;
                                        return responses;
                                    }
                                    break;
                                }

                            // 204 and every status without a case of its own return the object
                            // with only StatusCode set.
                            default:
                                {
                                    return responses;
                                }
                        }

                        // This is reached only after a break from an error case whose body was
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // The rethrow keeps the original stack trace for errors raised before the
                // continuation is attached.
                throw;
            }
        }

        /// <summary>
        /// This mirrors the create parameters and builds the same path, so create and delete
        /// address the same resource for a given SubscriptionId.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Each missing value throws an ArgumentException that names the missing parameter.
            /// Both IDs are escaped as path data.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdPathParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdPathParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string subscriptionIdOperationParameter = this.SubscriptionId;
                if (subscriptionIdOperationParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.",
                        "subscriptionId");
                }

                string relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/client-configuration-templates/{1}",
                    Uri.EscapeDataString(sessionIdPathParameter), Uri.EscapeDataString(subscriptionIdOperationParameter));
                // No query parameters are added, because GetQueryString returns an empty string.
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Headers come only from session parameters that hold strings, so without a session
            /// the request is sent with no extra headers.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                string pelmedex_icws_csrf_token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_icws_csrf_token != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_icws_csrf_token;
                }

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// This holds the result of one delete call. Its only difference from the create results is
        /// that success is matched as 204.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// The handler runs only for exactly 204. A 200 reply to a delete does not trigger it,
            /// but PerformOnSuccessResponse does.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
                handler.Invoke();
            }

            /// <summary>
            /// The continuation fills this only when a 404 reply had a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                // The error passed to the handler is null when the 404 reply had no body.
                handler.Invoke(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler.Invoke(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler.Invoke(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler.Invoke(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(Response410);
            }

            /// <summary>
            /// The range 200 to 299 counts as success, so 204 gives true.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNumber = (int)statusCode;
                return statusNumber >= 200 && statusNumber < 300;
            }

            /// <summary>
            /// This fires for any 2xx reply, so a 204 triggers both this method and
            /// PerformIfResponseIs204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// This fires for every non-2xx status, alongside any matching specific handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// The handler runs only for statuses outside the six explicit ones, so 200 reaches it
            /// here, unlike in the create results.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler.Invoke(StatusCode);
            }

            /// <summary>
            /// The continuation sets this before the object reaches the caller.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
