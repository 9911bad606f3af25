/*
 * Sets a user's password on the ICWS server with a PUT, and returns a response object whose
 * callbacks let callers react to the reply status. PasswordRequestParameters builds the URI from
 * the session id held by the web service utility and the caller's Id. It also gathers the CSRF
 * token and cookie headers from the same session store. Password serializes the body to JSON and
 * calls CallAsync; a continuation records the status and deserializes error bodies for 400, 401,
 * 403, 410 and 500. A 200 reply is never read, so its callback takes no argument.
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
    /// Bound to one web service utility, which supplies session values, URI construction and the
    /// HTTP call for every Password request.
    /// </summary>
    public class PasswordResource : IResource
    {
        /// <summary>
        /// Used both by the request-parameter helpers and by Password itself, and stored without a
        /// null check.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public PasswordResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Id names the user whose password is set; leaving it null makes GetUri throw
        /// ArgumentException before any request is sent.
        /// </summary>
        public class PasswordRequestParameters
        {
            public string Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session id that is absent or not a string is rejected the same way. The
                // exception is synchronous because GetUri runs before the task exists.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                string id = Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Escaping keeps each value inside its own segment, so an Id of "x/y" becomes
                // "x%2Fy" instead of adding a path level.
                string uriPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/users/{1}/password", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// No query parameters apply to this operation, so the built URI carries an empty
            /// query.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Each header is included only if the session holds a string for it; with neither
            /// value stored, the dictionary is empty.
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
        /// StatusCode is filled by the continuation once the call completes, and at most one
        /// error-body property, the one matching that status, is set.
        /// </summary>
        public class PasswordResponses
        {
            /// <summary>
            /// Populated only on a 401 reply, from the WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// There is no Response200 property because the continuation never reads the body of a
            /// 200 reply; the handler simply runs when the status is OK.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler();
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

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }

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
            /// The 200-299 range counts as success, so 204 is a success and 302 a failure.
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
            /// Covers every non-2xx status, including 404, which this class has no dedicated
            /// handler for.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs for statuses without their own PerformIf method; 404 is absent from this list,
            /// so a 404 reply reaches this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if ((StatusCode == HttpStatusCode.OK)
                    || (StatusCode == HttpStatusCode.BadRequest)
                    || (StatusCode == HttpStatusCode.Forbidden)
                    || (StatusCode == HttpStatusCode.InternalServerError)
                    || (StatusCode == HttpStatusCode.Unauthorized)
                    || (StatusCode == HttpStatusCode.Gone))
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Stays 0 until the continuation assigns it, and PerformOnFailureResponse treats 0 as
            /// a failure.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Argument and session checks throw synchronously, while transport failures arrive through
        /// the returned task.
        /// </summary>
        public Task<PasswordResponses> Password(PasswordRequestParameters requestParameters, UserPasswordDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");
            // Assigned only inside the continuation to select a case; the -1 initial value is
            // never used.
            int statusCode = -1;

            try
            {
                PasswordResponses responses = new PasswordResponses();
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);
                // The continuation runs synchronously on the completing thread through the default
                // scheduler and has no cancellation token of its own, so it either produces the
                // result or rethrows.
                return responseTask.ContinueWith(t =>
                {
                    // Rethrows the call's AggregateException so the returned task faults; a
                    // canceled call is not faulted and throws when t.Result is read instead.
                    if (t.IsFaulted)
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    IWebServiceResponse response = t.Result;
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // 200 has no case, so a successful reply falls to the final return with
                        // only StatusCode set and its body unread.
                        switch (statusCode)
                        {
                            case 400:
                                {
                                    string responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        PELMEDEX.ICWS.Common.ErrorDataContract deserializedResponse = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseString);
                                        responses.Response400 = deserializedResponse;
                                        return responses;
                                    }
                                    // With no body the error property stays null, but StatusCode
                                    // still marks the reply as 400 for PerformIfResponseIs400.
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
                                    // Read before the body so the challenge header is kept even
                                    // when the body is null.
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
                        // Reached for 200, for 404 and any unlisted status, and for listed
                        // statuses whose body was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch
            {
                // Rethrows unchanged, so synchronous failures while building the URI, the headers
                // or the call reach the caller directly.
                throw;
            }
        }
    }
}
