/*
 * Creates and deletes one subscription resource under the current session over a JSON web service:
 * a PUT with a serialized body for create, and a DELETE with no body for delete. Each operation
 * asks its request-parameters object for the URI and headers. Those objects read the session id,
 * CSRF token and cookie from the shared IWebServiceUtility. The operation then sends the call
 * through that same utility and attaches a continuation. The continuation copies the HTTP status
 * into a responses object and parses a JSON error body for selected error codes. Callers then
 * branch on the result through the responses object's PerformIf/PerformOn methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.InteractionRecorder
{
    public class InteractionRecorderConfigurationResource : IResource
    {
        /// <summary>
        /// Shared by both operations: it supplies session parameters, builds absolute URIs and
        /// performs the HTTP call, and it is passed into the request-parameters objects for the
        /// first two jobs.
        /// </summary>
        readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored without a null check, so a null argument only fails later, when an
        /// operation first dereferences it.
        /// </summary>
        public InteractionRecorderConfigurationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Argument checks, URI and header building, and JSON serialization all run before the call
        /// is sent, so their exceptions (for example a missing session id or SubscriptionId) are
        /// thrown directly to the caller instead of through the returned task.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigGlobalObjectSubscriptionDataContract request)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }
            // Captured by the continuation, which stores the integer form of the response status
            // here so the switch can match plain numeric codes.
            int statusCode = -1;

            try
            {
                // Created before the call and captured by the continuation, which fills it and
                // returns it as the task result.
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                string requestBody = request.SerializeToJson();

                // The header dictionary can be empty when the session holds neither a CSRF token
                // nor a cookie; the call is still made.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "PUT", requestBody, headerParameters);

                // ExecuteSynchronously with TaskScheduler.Default lets the mapping run inline on
                // the thread that completes the call where possible, and never on a captured
                // synchronization context; no cancellation token is observed.
                return task.ContinueWith((Task<IWebServiceResponse> t) =>
                {
                    // Throwing the antecedent's AggregateException makes the returned task fault
                    // with that AggregateException nested inside another one. A canceled call is
                    // not faulted, so it reaches t.Result, which throws.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    IWebServiceResponse webServiceResponse = t.Result;
                    // The using block disposes the response on every return path below, after its
                    // body and headers have been read.
                    using (webServiceResponse)
                    {
                        // StatusCode is set before any body is read, so the Perform methods can
                        // dispatch even when no error body is parsed.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        // Only 400, 401, 410 and 500 get a parsed error body. 200 and any other
                        // code return with just StatusCode set, and WWW_Authenticate is set only
                        // for 401.
                        switch (statusCode)
                        {
                            case 400:
                            {
                                string responseText400 = webServiceResponse.ReadResponseAsString();
                                // When the body text is null, break falls through to the final
                                // return, leaving Response400 null; PerformIfResponseIs400 then
                                // hands its handler null.
                                if (responseText400 != null)
                                {
                                    ErrorDataContract deserialized400 = ErrorDataContract.CreateFromJson(responseText400);
                                    responses.Response400 = deserialized400;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                                {
                                    // The challenge header is captured before the body and is kept
                                    // even when the body turns out to be null.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    string responseText401 = webServiceResponse.ReadResponseAsString();
                                    if (responseText401 != null)
                                    {
                                        ErrorDataContract deserialized401 = ErrorDataContract.CreateFromJson(responseText401);
                                        responses.Response401 = deserialized401;
                                        return responses;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    string responseText410 = webServiceResponse.ReadResponseAsString();
                                    if (responseText410 != null)
                                    {
                                        ErrorDataContract deserialized410 = ErrorDataContract.CreateFromJson(responseText410);
                                        responses.Response410 = deserialized410;
                                        return responses;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    string responseText500 = webServiceResponse.ReadResponseAsString();
                                    if (responseText500 != null)
                                    {
                                        ErrorDataContract deserialized500 = ErrorDataContract.CreateFromJson(responseText500);
                                        responses.Response500 = deserialized500;
                                        return responses;
                                    }
                                    break;
                                }
                        }

                        // Reached for status codes outside the switch, and for listed codes whose
                        // body text was null.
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
        /// Supplies the URI and headers for the PUT. Only the subscription id comes from the
        /// caller; the session id and the header values come from the utility's session state.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be present as a string; a missing value or one of another
                // type yields null from the as-cast and the ArgumentException below.
                string arg_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (arg_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string arg_subscriptionId = this.SubscriptionId;
                // An empty SubscriptionId passes this check, because only null is rejected.
                if (arg_subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }
                // Both segments are escaped, so reserved characters cannot change the path.
                // Example: session "abc" and subscription "a b/c" give
                // /icws/abc/messaging/subscriptions/configuration/interaction-recorder-configuration/a%20b%2Fc.
                string relativePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/interaction-recorder-configuration/{1}", Uri.EscapeDataString(arg_sessionId), Uri.EscapeDataString(arg_subscriptionId));
                // GetQueryString returns an empty string, so the URI carries only the path.
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value exists and is a string; a fresh
            /// dictionary is built per call, so callers may modify it.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string headerValue_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerValue_PELMEDEX_ICWS_CSRF_Token;
                }
                string headerValue_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue_Cookie != null)
                {
                    headerParameters["Cookie"] = headerValue_Cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Holds the status code, the parsed error bodies and the 401 challenge header from one
        /// create call. Each Perform method checks StatusCode and calls its handler at most once; a
        /// null handler does nothing.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 200 carries no parsed body, so this handler takes no arguments.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.OK) { return; }

                handler();
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.InternalServerError) { return; }

                // Response500 is null when the server sent a 500 whose body text was null.
                handler(this.Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(this.Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.Unauthorized) { return; }

                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.Gone) { return; }

                handler(this.Response410);
            }

            /// <summary>
            /// Treats every 2xx as success: 200 and 201 give true, while 199 and 301 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int numStatusCode = (int)statusCode;
                return (numStatusCode >= 200 && numStatusCode < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Runs for every code outside 2xx, including the codes that also have their own
            /// PerformIfResponseIs method, so a 400 can trigger both that method's handler and this
            /// one.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Runs only for codes without a dedicated PerformIfResponseIs method. For example, 201
            /// or 404 invokes the handler and 200 does not; a 201 also satisfies
            /// PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode == HttpStatusCode.OK ||
                    this.StatusCode == HttpStatusCode.InternalServerError ||
                    this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Unauthorized ||
                    this.StatusCode == HttpStatusCode.Gone) { return; }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Assigned by the continuation from the response before any other field; the setter is
            /// public, so callers can overwrite it and change what every Perform method dispatches
            /// on.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Follows the same pipeline as CreateSubscription, but sends no body and also parses an
        /// error body for 404. Parameter and session errors are likewise thrown synchronously, and
        /// transport failures surface through the task.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            int statusCode = -1;

            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();

                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A null body is passed because DELETE sends no payload; headers and URI are built
                // exactly as for the create call.
                Task<IWebServiceResponse> task = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return task.ContinueWith((Task<IWebServiceResponse> t) =>
                {
                    // As in the create call, a faulted call rethrows its AggregateException, which
                    // nests it in the returned task's fault; a canceled call throws when t.Result
                    // is read.
                    if (t.IsFaulted) { throw t.Exception ?? new Exception("Unable to execute web service call"); }

                    IWebServiceResponse webServiceResponse = t.Result;
                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        // The switch handles 400, 401, 404, 410 and 500. The success code 204 and
                        // all other codes fall to the final return with only StatusCode set.
                        switch (statusCode)
                        {
                            case 400:
                                {
                                    string responseText400 = webServiceResponse.ReadResponseAsString();
                                    if (responseText400 != null)
                                    {
                                        ErrorDataContract deserialized400 = ErrorDataContract.CreateFromJson(responseText400);
                                        responses.Response400 = deserialized400;
                                        return responses;
                                    }
                                    break;
                                }
                            case 401:
                                {
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    string responseText401 = webServiceResponse.ReadResponseAsString();
                                    if (responseText401 != null)
                                    {
                                        ErrorDataContract deserialized401 = ErrorDataContract.CreateFromJson(responseText401);
                                        responses.Response401 = deserialized401;
                                        return responses;
                                    }
                                    break;
                                }
                            // The 404 branch exists only in the delete mapping; a 404 on create is
                            // left unparsed and reaches PerformDefault there.
                            case 404:
                                {
                                    string responseText404 = webServiceResponse.ReadResponseAsString();
                                    if (responseText404 != null)
                                    {
                                        ErrorDataContract deserialized404 = ErrorDataContract.CreateFromJson(responseText404);
                                        responses.Response404 = deserialized404;
                                        return responses;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    string responseText410 = webServiceResponse.ReadResponseAsString();
                                    if (responseText410 != null)
                                    {
                                        ErrorDataContract deserialized410 = ErrorDataContract.CreateFromJson(responseText410);
                                        responses.Response410 = deserialized410;
                                        return responses;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    string responseText500 = webServiceResponse.ReadResponseAsString();
                                    if (responseText500 != null)
                                    {
                                        ErrorDataContract deserialized500 = ErrorDataContract.CreateFromJson(responseText500);
                                        responses.Response500 = deserialized500;
                                        return responses;
                                    }
                                    break;
                                }
                        }

                        // Reached for unlisted codes such as 204, and for listed codes whose body
                        // text was null, which leaves the matching ResponseNNN null.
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
        /// Builds the same URI and headers as the create parameters, so PUT and DELETE address the
        /// same resource for a given session and subscription id.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string arg_sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                // As for create, a session id that is missing or not a string stops the call
                // before any request is sent.
                if (arg_sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                string arg_subscriptionId = this.SubscriptionId;
                if (arg_subscriptionId == null) { throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId"); }
                // The escaping matches the create path, so an id such as "a b" becomes a%20b in
                // both operations.
                string relativePath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/interaction-recorder-configuration/{1}", Uri.EscapeDataString(arg_sessionId), Uri.EscapeDataString(arg_subscriptionId));
                return webServiceUtility.CreateUri(relativePath, GetQueryString());
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Reads the CSRF token and cookie from session state on each call, so values updated
            /// in the session between calls are picked up.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string headerValue_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = headerValue_PELMEDEX_ICWS_CSRF_Token;
                }
                string headerValue_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue_Cookie != null)
                {
                    headerParameters["Cookie"] = headerValue_Cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result holder for one delete call, where the expected success code is 204 rather than
        /// 200. Dispatch works as in the create responses, plus a 404 branch.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }

            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }

                // Only exactly 204 triggers this handler; any other 2xx reaches
                // PerformOnSuccessResponse and PerformDefault instead.
                if (this.StatusCode != HttpStatusCode.NoContent) { return; }

                handler();
            }

            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.NotFound) { return; }

                // Response404 is null when the 404 response body text was null.
                handler(this.Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.InternalServerError) { return; }

                handler(this.Response500);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.BadRequest) { return; }

                handler(this.Response400);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.Unauthorized) { return; }

                // WWW_Authenticate is set alongside Response401 and stays null for every other
                // status code.
                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode != HttpStatusCode.Gone) { return; }

                handler(this.Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int numStatusCode = (int)statusCode;
                return (numStatusCode >= 200 && numStatusCode < 300);
            }

            /// <summary>
            /// Any 2xx triggers this handler, so a 204 fires both this and PerformIfResponseIs204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// Skips the six codes that have dedicated methods here. For example, a 200 from the
            /// server reaches this handler and PerformOnSuccessResponse, but not
            /// PerformIfResponseIs204.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }

                if (this.StatusCode == HttpStatusCode.NoContent ||
                    this.StatusCode == HttpStatusCode.NotFound ||
                    this.StatusCode == HttpStatusCode.InternalServerError ||
                    this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Unauthorized ||
                    this.StatusCode == HttpStatusCode.Gone) { return; }

                handler(this.StatusCode);
            }

            /// <summary>
            /// Holds the status copied from the HTTP response; every Perform method above reads it
            /// when it is called rather than caching it.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
