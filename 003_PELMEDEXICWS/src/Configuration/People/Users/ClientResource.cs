/*
 * Updates a user's client configuration properties on the ICWS server with a PUT, and returns the
 * reply as a response object that callers query through status-specific callbacks. The nested
 * request-parameters class builds the request URI from the session id held by the web service
 * utility and the caller's Id. It also copies the CSRF token and cookie from the same session
 * store into headers. UpdateClientConfigurationProperties serializes the body to JSON and starts
 * CallAsync; a continuation then records the status and deserializes the body for 200, 400, 401,
 * 403, 404, 410 and 500. Callers afterwards use the PerformIf and Perform methods, which act only
 * on the stored status.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People.Users
{
    /// <summary>
    /// Each instance is bound to one web service utility, which supplies session values, URI
    /// building and transport for every call.
    /// </summary>
    public class ClientResource : IResource
    {
        /// <summary>
        /// Shared by the request-parameter helpers and the HTTP call; the constructor stores it
        /// without a check, so a null value only shows up once a request is built.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ClientResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Id is the user segment of the path and must be set before the call, because GetUri
        /// throws ArgumentException when it is null.
        /// </summary>
        public class UpdateClientConfigurationPropertiesRequestParameters
        {
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id is read again on every call. A value that is missing or not a
                // string is handled the same way and raises ArgumentException, which reaches the
                // caller synchronously because GetUri runs before any task is created.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string id = Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Both segments are escaped, so an Id such as "a b/c" becomes "a%20b%2Fc" and
                // cannot add path segments; invariant culture keeps the format independent of the
                // thread's locale.
                string uriPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/users/{1}/client", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// This operation has no query parameters, so CreateUri always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// A header is added only when the session holds a string value for it, so the
            /// dictionary is empty if neither the CSRF token nor the cookie has been stored.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();

                string iniNICSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iniNICSRFToken != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iniNICSRFToken;

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headerParameters["Cookie"] = cookie;

                return headerParameters;
            }
        }

        /// <summary>
        /// Filled in by the continuation in UpdateClientConfigurationProperties. StatusCode is set
        /// whenever the call completes, and at most one Response property, the one matching that
        /// status, receives a deserialized body.
        /// </summary>
        public class UpdateClientConfigurationPropertiesResponses
        {
            /// <summary>
            /// Set only for a 401 reply, from its WWW-Authenticate header; it stays null for every
            /// other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal UpdateOperationResultDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler only for status 200. If the server sent no body, the continuation
            /// leaves Response200 unset and the handler receives null.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }

            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }

            /// <summary>
            /// Unlike the other error cases, a 401 reply also fills WWW_Authenticate, which callers
            /// can read alongside this body.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success, so 204 counts as success while 304 or 404 does
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                return (statusCodeAsInt >= 200) && (statusCodeAsInt < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx code, including 1xx and 3xx codes that have no dedicated
            /// handler here.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Catch-all for codes without their own PerformIf method: a 409 reaches the handler,
            /// while a 404 returns without calling it.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if ((StatusCode == HttpStatusCode.OK)
                    || (StatusCode == HttpStatusCode.BadRequest)
                    || (StatusCode == HttpStatusCode.Forbidden)
                    || (StatusCode == HttpStatusCode.NotFound)
                    || (StatusCode == HttpStatusCode.InternalServerError)
                    || (StatusCode == HttpStatusCode.Unauthorized)
                    || (StatusCode == HttpStatusCode.Gone))
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Holds 0 until the continuation sets it; 0 lies outside 200-299, so
            /// PerformOnFailureResponse and PerformDefault would both fire on an unfilled object.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Null arguments, a missing session id or a missing Id throw synchronously, while errors
        /// from the HTTP call surface through the returned task.
        /// </summary>
        public Task<UpdateClientConfigurationPropertiesResponses> UpdateClientConfigurationProperties(UpdateClientConfigurationPropertiesRequestParameters requestParameters, UserClientConfigurationPropertiesDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");
            // Assigned inside the continuation only to drive the switch; the -1 initial value is
            // never read.
            int statusCode = -1;

            try
            {
                // Created before the call and captured by the continuation, which fills this same
                // instance and returns it on every completed path.
                UpdateClientConfigurationPropertiesResponses responses = new UpdateClientConfigurationPropertiesResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // ExecuteSynchronously with the default scheduler runs the parsing on the thread
                // that completes the call rather than on a captured context.
                // CancellationToken.None means the continuation itself is never cancelled.
                return responseTask.ContinueWith(t =>
                {
                    // Rethrowing the AggregateException makes the returned task fault; a canceled
                    // call is not faulted and instead throws when t.Result is read.
                    if (t.IsFaulted)
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    IWebServiceResponse response = t.Result;
                    // The response is disposed after its body has been read, on every return path
                    // including the final fall-through.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        UpdateOperationResultDataContract deserializedResponse = UpdateOperationResultDataContract.CreateFromJson(responseString);
                                        responses.Response200 = deserializedResponse;
                                        return responses;
                                    }
                                    // A null body leaves Response200 unset and falls through to
                                    // the final return, so callers still see StatusCode 200.
                                    break;
                                }

                            case 400:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 403:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response403 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 404:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response404 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 500:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response500 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 401:
                                {
                                    // The header is read before the body, so WWW_Authenticate is
                                    // captured even when the body is null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response401 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }

                            case 410:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response410 = deserializedResponse;
                                        return responses;
                                    }
                                    break;
                                }
                        }
                        // Any other status, for example 204 or 409, returns with only StatusCode
                        // set and the body unread.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Rethrows unchanged, so synchronous failures from GetUri, GetHeaderParameters or
                // CallAsync reach the caller directly rather than through a task.
                throw;
            }
        }
    }
}
