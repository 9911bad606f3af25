/*
 * Creates and deletes one access-control-groups subscription in the current session, using a PUT
 * with a JSON body and a DELETE with no body. Each call's parameter class builds the path from the
 * session's "sessionId" value and the caller's SubscriptionId, and builds the headers from the
 * session's CSRF token and cookie. The resource sends the request through the injected utility,
 * and a continuation copies the status code into a responses object. For 400, 401, 404, 410 and
 * 500 the continuation also parses the body as an ErrorDataContract. Callers then dispatch on that
 * object through its Perform methods. The "sessionId" session parameter must be set on the utility
 * before either call.
 */
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Net;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.People
{
    /// <summary>
    /// Has no state besides the injected utility, so concurrent calls share nothing except that
    /// utility and its session parameters.
    /// </summary>
    public class AccessControlGroupsResource : IResource
    {
        /// <summary>
        /// Used both to send requests and to resolve the session values that the parameter classes
        /// read when they build URIs and headers.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The argument is stored without a null check, so a null utility only fails when a call
        /// method first uses it.
        /// </summary>
        public AccessControlGroupsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument checks throw synchronously, before any request is made, rather than
        /// faulting the returned task.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, ConfigObjectSubscriptionDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");
            if (request == null) throw new ArgumentNullException("request");

            int statusCode = -1;
            try
            {
                // Created before the request is sent and captured by the continuation, which fills
                // it in and returns it as the task's result.
                var responses = new CreateSubscriptionResponses();

                // If the session has no string "sessionId" or SubscriptionId is null, GetUri
                // throws ArgumentException here, synchronously from this method; the catch below
                // rethrows it unchanged, so no task is returned.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request contract is serialized to JSON as the PUT body, and the utility's
                // returned task carries the raw response.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), requestHeaderParameters);
                // ExecuteSynchronously runs the continuation on the thread that completed the
                // request, and CancellationToken.None means the continuation itself can't be
                // cancelled.
                return responseTask.ContinueWith<CreateSubscriptionResponses>((Task<IWebServiceResponse> t) =>
                {
                    // Throwing the antecedent's AggregateException inside the continuation faults
                    // the returned task with an AggregateException that wraps it, so callers must
                    // unwrap twice to reach the network error.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    // If the antecedent was cancelled rather than faulted, reading Result throws
                    // here, and that exception faults the returned task instead.
                    var response = t.Result;

                    // The response is disposed when this block ends, so the body must be read
                    // inside it; the responses object keeps only the status, the header and the
                    // parsed contracts.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        // Only the five codes listed below read the body. A 200 or any other code
                        // leaves every Response field null and sets only StatusCode.
                        switch (statusCode)
                        {
                            case 404: 
                            {
                                // A null body leaves Response404 null, so the matching Perform
                                // handler still runs but receives null.
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response404 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 500: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response500 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 400: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response400 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 401: 
                            {
                                // Only the 401 branch captures WWW-Authenticate, before the body
                                // is read, so the property stays null for every other status.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response401 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 410: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response410 = ErrorDataContract.CreateFromJson(responseString);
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
        /// Follows the same flow as CreateSubscription and builds an identical path. It sends
        /// DELETE with no body, and its success code is 204 instead of 200.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                var responses = new DeleteSubscriptionResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Passing null as the body sends the DELETE with no request content.
                Task<IWebServiceResponse> responseTask = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, requestHeaderParameters);
                return responseTask.ContinueWith<DeleteSubscriptionResponses>((Task<IWebServiceResponse> t) =>
                {
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var response = t.Result;

                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        // 204 has no case here, so a successful delete sets only StatusCode and
                        // leaves every error contract null.
                        switch (statusCode)
                        {
                            case 404: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response404 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 500: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response500 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 400: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response400 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 401: 
                            {
                                // As in the create flow, the challenge header is read only for a
                                // 401.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response401 = ErrorDataContract.CreateFromJson(responseString);
                                }
                                break;
                            }
                            case 410: 
                            {
                                var responseString = response.ReadResponseAsString();
                                if (responseString != null)
                                {
                                    responses.Response410 = ErrorDataContract.CreateFromJson(responseString);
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
        /// Holds the caller's input for the PUT, and turns it and the session's values into the
        /// request URI and headers.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }


            /// <summary>
            /// Both ids are escaped before they go into the path. For example, sessionId "a b" and
            /// SubscriptionId "x/y" give
            /// ".../icws/a%20b/messaging/subscriptions/configuration/access-control-groups/x%2Fy",
            /// so a slash in an id stays inside one path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast makes a non-string session value look the same as a missing
                // one, and both throw below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                if (SubscriptionId == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");


                var pathBuilder = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/access-control-groups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(SubscriptionId));
                // The query string is always empty here, so the URI carries only the path.
                return webServiceUtility.CreateUri(pathBuilder, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Each header is added only when its session value is a string, so a missing CSRF
            /// token or cookie is left out entirely rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFTokenSessionParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenSessionParameter;
                }
                var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// The resource fills this object in once per call. Each error contract is internal and can
        /// be reached only through the matching PerformIfResponseIs handler.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Fires only for exactly 200; any other 2xx code is left to PerformOnSuccessResponse
            /// and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke();

            }

            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Each error handler checks only the status, so it can be called with a null contract
            /// when the error response had no body.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler.Invoke(Response404);

            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);

            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);

            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);

            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);

            }

            /// <summary>
            /// Tests the 2xx range as integers. For example, 204 gives true, while 199 and 300 fail
            /// the bounds and give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            /// <summary>
            /// Works independently of the specific handlers, so a 200 triggers both this method and
            /// PerformIfResponseIs200 if the caller registers both.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            /// <summary>
            /// Any non-2xx code counts as a failure here, including 0 if StatusCode was never set,
            /// because 0 is the enum's default value.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            /// <summary>
            /// Fires only for codes without a dedicated handler on this class. For example, 201 or
            /// 403 runs this handler, and a 201 also runs PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Publicly settable, so a caller that sets it by hand changes which of the Perform
            /// handlers fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Builds the same path and headers as the create parameters, with the same
        /// ArgumentException when sessionId or SubscriptionId is missing.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {
            public string SubscriptionId { get; set; }


            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // As in the create parameters, a non-string session value is treated as missing
                // and throws below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                if (SubscriptionId == null) throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");


                // Ids are escaped the same way as for create, so both calls address the same
                // subscription URI.
                var pathBuilder = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/access-control-groups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(SubscriptionId));
                return webServiceUtility.CreateUri(pathBuilder, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }
            /// <summary>
            /// Like the create headers, the CSRF token and cookie are sent only when the session
            /// holds string values for them.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var iNINICWSCSRFTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFTokenSessionParameter != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenSessionParameter;
                }
                var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionParameter != null)
                {
                    headerParameters["Cookie"] = cookieSessionParameter;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Mirrors the create responses, but its success case is 204, so its dispatch sets differ
        /// from the create responses only in that code.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Fires only for exactly 204, so a delete that answers 200 reaches PerformDefault and
            /// PerformOnSuccessResponse instead.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler.Invoke();

            }

            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler.Invoke(Response404);

            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler.Invoke(Response500);

            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler.Invoke(Response400);

            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler.Invoke(Response401);

            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(Response410);

            }

            /// <summary>
            /// Uses the same integer 2xx test as the create responses, so 204 counts as a success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int) statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            /// <summary>
            /// A 404 for an unknown subscription lands here as well as in PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }
            /// <summary>
            /// Because 204 is excluded here instead of 200, a 200 from the delete falls through to
            /// this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone))
                {
                    handler.Invoke(StatusCode);
                }
            }

            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
