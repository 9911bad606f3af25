/*
 * Requests a unique authentication token for the current session by POSTing a JSON request and
 * turning the reply into a typed result. Unlike the single sign-on resources, the caller does not
 * supply the session id, CSRF token and cookie; they are read from session parameters held by the
 * web service utility, so that session state must be present before the call.
 * CreateUniqueAuthToken builds the URI and headers from that state and sends the serialized
 * request body. A continuation then parses bodies for 200, 400, 401, 410 and 500, captures the
 * challenge header on 401, and disposes the response.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection
{
    public class UniqueAuthTokenResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public UniqueAuthTokenResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Both arguments are checked up front; an ArgumentNullException or a missing session id is
        /// thrown synchronously, while failures of the call appear only in the returned task.
        /// </summary>
        public Task<CreateUniqueAuthTokenResponses> CreateUniqueAuthToken(CreateUniqueAuthTokenRequestParameters requestParameters, CreateUniqueAuthTokenRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;
            try
            {
                var responses = new CreateUniqueAuthTokenResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is serialized here, on the caller's thread, before the
                // asynchronous call begins.
                var responseTask = _WebServiceUtility.CallAsync(uri,
                                          "POST",
                                          request.SerializeToJson(),
                                          headers);

                // ExecuteSynchronously with CancellationToken.None means the parsing continuation
                // always runs, on the thread that completed the call.
                return responseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call faults the returned task with the original failure nested
                        // in the continuation's AggregateException; a canceled call makes the
                        // Result read below throw instead.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;
                    try
                    {
                        // The status is stored first, so unlisted codes such as 403 still return a
                        // result that has only StatusCode set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    var responseObject = CreateUniqueAuthTokenResponseDataContract.CreateFromJson(responseBody);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response400 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // The challenge header is read before the body and kept even if
                                // the body is null, so WWW_Authenticate can be inspected for any
                                // 401.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var responseBody = response.ReadResponseAsString();
                                // A null body falls through to the final return with Response401
                                // left null; PerformIfResponseIs401 would still pass that null to
                                // its handler.
                                if (responseBody != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response401 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response410 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var responseBody = response.ReadResponseAsString();
                                if (responseBody != null)
                                {
                                    var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                    responses.Response500 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                        }
                        return responses;
                    }
                    finally
                    {
                        // Disposal happens after the body is read on every path, including a JSON
                        // parse failure, which then faults the returned task.
                        if (response != null)
                        {
                            response.Dispose();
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

        /// <summary>
        /// Parsed bodies are internal and reached only through handlers that test StatusCode, not
        /// whether a body was actually set.
        /// </summary>
        public class CreateUniqueAuthTokenResponses
        {
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// only present for 401 responses
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// User successfully authenticated
            /// </summary>
            internal CreateUniqueAuthTokenResponseDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(global::System.Action<CreateUniqueAuthTokenResponseDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.OK)
                {
                    handler(Response200);
                }
            }

            /// <summary>
            /// Invalid request
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.BadRequest)
                {
                    handler(Response400);
                }
            }

            /// <summary>
            /// Authentication is required.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.Unauthorized)
                {
                    handler(Response401);
                }
            }

            /// <summary>
            /// Gone
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    handler(Response410);
                }
            }

            /// <summary>
            /// Internal Error
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    handler(Response500);
                }
            }

            /// <summary>
            /// Treats 200–299 as success, so 201 counts as success even though only 200 gets a
            /// parsed body.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var intStatus = (int)statusCode;
                return intStatus >= 200 && intStatus < 300;
            }

            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs only for codes other than the five handled ones, so a 201 fires both this and
            /// PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.OK &&
                   StatusCode != global::System.Net.HttpStatusCode.BadRequest &&
                   StatusCode != global::System.Net.HttpStatusCode.Unauthorized &&
                   StatusCode != global::System.Net.HttpStatusCode.Gone &&
                   StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    handler(StatusCode);
                }
            }
        }

        /// <summary>
        /// Has no settable members; every value it contributes comes from the utility's session
        /// parameters.
        /// </summary>
        public class CreateUniqueAuthTokenRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast means a session value stored as a non-string counts as missing and
                // gives the same ArgumentException as an absent one.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                const string template = "/icws/{0}/connection/unique-auth-token";
                // The escaped session id becomes the first path segment, e.g. "abc" gives
                // "/icws/abc/connection/unique-auth-token".
                var formattedUri = string.Format(CultureInfo.InvariantCulture, template, Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The CSRF token and the cookie are each added only when present as a string in
            /// session state, so the dictionary may hold zero, one or two entries.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var csrfHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = csrfHeader;
                }
                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                {
                    headers["Cookie"] = cookieHeader;
                }
                return headers;
            }
        }
    }
}
