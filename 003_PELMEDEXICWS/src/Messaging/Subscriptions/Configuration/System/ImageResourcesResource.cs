/*
 * Creates and deletes a subscription on an ICWS image-resources configuration endpoint by issuing
 * HTTP PUT and DELETE calls through an injected web service utility. Each operation takes a
 * parameters object that builds the request path from the session's "sessionId" value and the
 * caller's SubscriptionId, and builds headers from the session's CSRF token and cookie. After the
 * call completes, a continuation copies the status code into a responses object. For 400, 401,
 * 404, 410 and 500 it also parses any JSON error body, and on 401 it keeps the WWW-Authenticate
 * header. Callers then run status-specific handlers through the responses object's Perform
 * methods.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Stateless apart from the injected utility, so a single instance can run any number of create
    /// and delete calls.
    /// </summary>
    public class ImageResourcesResource : IResource
    {
        /// <summary>
        /// Used for session lookups, URI construction and running the HTTP call, so every request
        /// shares the utility's session state.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ImageResourcesResource(IWebServiceUtility webServiceUtility)
        {
            this._WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The caller receives the responses object only through the returned task. A missing
        /// sessionId or SubscriptionId makes GetUri throw ArgumentException synchronously, before
        /// any task exists, so callers that only observe the task will miss it.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            // Both arguments are checked up front so that null input fails immediately rather than
            // inside the continuation.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }
            int statusCode = -1;
            try
            {
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();
                // GetUri throws here if the session has no string "sessionId" or SubscriptionId is
                // null, so no request is sent in either case.
                Uri uri = requestParameters.GetUri(this._WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // The body is the subscription serialized to JSON and sent with PUT.
                // ExecuteSynchronously runs the mapping on the thread that completed the call, and
                // TaskScheduler.Default keeps it off any ambient scheduler.
                return this._WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers).ContinueWith<CreateSubscriptionResponses>(delegate (Task<IWebServiceResponse> t) {
                    // A faulted call makes the returned task fault with the call's
                    // AggregateException. A cancelled call is not faulted, so reading t.Result
                    // below throws instead.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // The response body is read inside this block, before the response is
                    // disposed, because reading it afterwards would use a disposed response.
                    using (IWebServiceResponse webServiceResponse = t.Result)
                    {
                        // StatusCode is set before the switch, so every response, even one with an
                        // unlisted code such as 200 or 403, carries its status for the Perform
                        // methods.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        // Only these five codes have error bodies parsed. For example, a 404 whose
                        // body reads as null falls through to the final return with Response404
                        // still null, and PerformIfResponseIs404 then passes null to its handler.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response400 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The authentication challenge header is captured before the body
                                // is read, so it is kept even when the 401 has no JSON body.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response401 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 404:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response404 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response410 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response500 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for unlisted codes and for listed codes whose body read as null,
                        // so the error property for that code stays unset.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Works like CreateSubscription but sends DELETE with no body. Its responses type treats
        /// 204 as the expected success.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;
            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();
                Uri uri = requestParameters.GetUri(this._WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(this._WebServiceUtility);
                // A null body is passed because DELETE carries no payload, and the same headers
                // and URI rules as the create call apply.
                return this._WebServiceUtility.CallAsync(uri, "DELETE", null, headers).ContinueWith<DeleteSubscriptionResponses>(delegate (Task<IWebServiceResponse> t) {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    using (IWebServiceResponse webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;
                        switch (statusCode)
                        {
                            case 400:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response400 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response401 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 404:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response404 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response410 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                string json = webServiceResponse.ReadResponseAsString();
                                if (json != null)
                                {
                                    responses.Response500 = ErrorDataContract.CreateFromJson(json);
                                    return responses;
                                }
                                break;
                            }
                        }
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Holds the identifier of the subscription to create and turns it, together with session
        /// values, into the request URI and headers.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Builds an absolute request URI from a relative path containing the session id and
            /// the subscription id.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The value must be a string. A missing value, or one stored with another type,
                // fails the cast and raises the ArgumentException below.
                string siteParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (siteParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected, so an empty identifier still produces a path, ending in
                // an empty segment.
                string subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                // Both values are escaped as data, so reserved characters stay inside one path
                // segment. For example, a SubscriptionId of "a/b" becomes "a%2Fb" rather than
                // adding a segment.
                string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/image-resources/{1}", new object[] { Uri.EscapeDataString(siteParameter), Uri.EscapeDataString(subscriptionId) });
                return webServiceUtility.CreateUri(uri, this.GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined for this operation.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Unlike the URI values, both headers are optional: a session value that is missing or
            /// not a string is simply left out of the dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // Forwards the session's CSRF token so the server accepts the state-changing
                // request.
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if ((csrfToken != null) && !dictionary.ContainsKey("PELMEDEX-ICWS-CSRF-Token"))
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // Forwards the session cookie so the call runs in the same server session that
                // supplied "sessionId".
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if ((cookie != null) && !dictionary.ContainsKey("Cookie"))
                {
                    dictionary["Cookie"] = cookie;
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Result of a create call. StatusCode is always set, and at most one error contract,
        /// matching that code, is filled in.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Calls the handler only for codes that have no dedicated Perform method (200, 400,
            /// 401, 404, 410 and 500 are excluded). For example, 403 or 201 reaches the handler,
            /// while 404 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    HttpStatusCode statusCode = this.StatusCode;
                    // The two nested checks together exclude six codes. Splitting them across two
                    // conditions does not change which codes pass.
                    if (((statusCode != HttpStatusCode.OK) && (statusCode != HttpStatusCode.NotFound)) && ((statusCode != HttpStatusCode.InternalServerError) && (statusCode != HttpStatusCode.BadRequest)))
                    {
                        statusCode = this.StatusCode;
                        if (((statusCode != HttpStatusCode.Unauthorized) && (statusCode != HttpStatusCode.Gone)))
                        {
                            handler(this.StatusCode);
                        }
                    }
                }
            }

            /// <summary>
            /// 200 is the only success code with its own handler here. Other 2xx codes reach
            /// PerformDefault and PerformOnSuccessResponse.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.OK))
                {
                    handler();
                }
            }

            /// <summary>
            /// The handler may receive null when the 400 response had no readable body.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.BadRequest))
                {
                    handler(this.Response400);
                }
            }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.Unauthorized))
                {
                    handler(this.Response401);
                }
            }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.NotFound))
                {
                    handler(this.Response404);
                }
            }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.Gone))
                {
                    handler(this.Response410);
                }
            }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.InternalServerError))
                {
                    handler(this.Response500);
                }
            }

            /// <summary>
            /// Independent of the code-specific methods: a 401 triggers both this handler and
            /// PerformIfResponseIs401 if the caller registers both.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if ((handler != null) && !this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Any 2xx code counts as success, so 201 or 204 triggers this handler even though only
            /// 200 has a dedicated method.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if ((handler != null) && this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// The range is half-open. For example, 200 and 299 count as success, while 300 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return ((num >= 200) && (num < 300));
            }

            /// <summary>
            /// Set only when the status was 401. It keeps its default for every other code.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Internal, so code outside the assembly can read the parsed error only through the
            /// matching PerformIfResponseIs method.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            internal ErrorDataContract Response401 { get; set; }

            internal ErrorDataContract Response404 { get; set; }

            internal ErrorDataContract Response410 { get; set; }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Filled in from the HTTP response before any body parsing, and used as the sole
            /// switch for every Perform method.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Same URI and header rules as the create parameters, since the path template is identical
        /// and only the HTTP method differs.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Throws ArgumentException under the same conditions as the create version, so a
            /// delete with a null SubscriptionId never reaches the server.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string siteParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (siteParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = this.SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }
                string uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/image-resources/{1}", new object[] { Uri.EscapeDataString(siteParameter), Uri.EscapeDataString(subscriptionId) });
                return webServiceUtility.CreateUri(uri, this.GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Sends the same optional CSRF token and cookie headers as the create call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if ((csrfToken != null) && !dictionary.ContainsKey("PELMEDEX-ICWS-CSRF-Token"))
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if ((cookie != null) && !dictionary.ContainsKey("Cookie"))
                {
                    dictionary["Cookie"] = cookie;
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Result of a delete call. It differs from the create result only in treating 204 No
        /// Content, not 200, as the expected success.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            /// <summary>
            /// 204 replaces 200 in the excluded set. A 200 returned by DELETE therefore reaches
            /// this default handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler != null)
                {
                    HttpStatusCode statusCode = this.StatusCode;
                    if (((statusCode != HttpStatusCode.NoContent) && (statusCode != HttpStatusCode.NotFound)) && ((statusCode != HttpStatusCode.InternalServerError) && (statusCode != HttpStatusCode.BadRequest)))
                    {
                        statusCode = this.StatusCode;
                        if (((statusCode != HttpStatusCode.Unauthorized) && (statusCode != HttpStatusCode.Gone)))
                        {
                            handler(this.StatusCode);
                        }
                    }
                }
            }

            /// <summary>
            /// Runs only on 204. A body is never read for this code, so the handler takes no
            /// argument.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.NoContent))
                {
                    handler();
                }
            }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.BadRequest))
                {
                    handler(this.Response400);
                }
            }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.Unauthorized))
                {
                    handler(this.Response401);
                }
            }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.NotFound))
                {
                    handler(this.Response404);
                }
            }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.Gone))
                {
                    handler(this.Response410);
                }
            }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if ((handler != null) && (this.StatusCode == HttpStatusCode.InternalServerError))
                {
                    handler(this.Response500);
                }
            }

            /// <summary>
            /// Every non-2xx code reaches this handler, including those that also have a
            /// code-specific method.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if ((handler != null) && !this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// 204 counts as success here, and so does an unexpected 200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if ((handler != null) && this.IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Same half-open 200 to 299 range as the create result.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int num = (int)statusCode;
                return ((num >= 200) && (num < 300));
            }

            /// <summary>
            /// Populated only from the 401 branch of the delete continuation.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Stays null when the 400 body read as null, so the handler for this code may receive
            /// null.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            internal ErrorDataContract Response401 { get; set; }

            internal ErrorDataContract Response404 { get; set; }

            internal ErrorDataContract Response410 { get; set; }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Always set by the continuation before any error body is examined.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
