/*
 * Sends a POST that blind-transfers one interaction and turns the HTTP reply into a status-keyed
 * result object. BlindTransfer asks BlindTransferRequestParameters for the URI and headers, both
 * built from session values held by the shared IWebServiceUtility, then posts the JSON-serialized
 * transfer data. A continuation copies the status code into a new BlindTransferResponses and, for
 * 400, 401, 403, 404, 410 and 500, parses the body as ErrorDataContract. Callers then use the
 * Perform methods on that object, each of which runs its handler only when the stored status
 * matches.
 */
using System;
using System.Collections.Generic;
using System.Net;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class BlindTransferResource : IResource
    {
        /// <summary>
        /// Supplies the session values (session id, CSRF token, cookie), builds the request URI and
        /// performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility as given; it is first used when BlindTransfer builds the URI, so any
        /// problem with it shows up there rather than here.
        /// </summary>
        public BlindTransferResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Performs a blind transfer of the specified interaction. If the transfer call fails for any reason, an appropriate
        /// error is returned in the response object.
        /// <para>
        /// The success or failure of the Rest API call is indicated by the appropriate HTTP status code and the content of the
        /// response.
        /// </para>
        /// </summary>
        /// <param name="requestParameters">Rest API request parameters</param>
        /// <param name="request">ICWS Transfer Parameter data</param>
        /// <returns>Blind Transfer responses</returns>
        public global::System.Threading.Tasks.Task<BlindTransferResponses> BlindTransfer(BlindTransferRequestParameters requestParameters, TransferParametersDataContract request)
        {
            // Both null checks throw directly from the method, before any URI is built or request
            // sent, rather than through the returned task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");

            // Integer copy of the reply's status, written inside the continuation and used to pick
            // the switch branch; it holds -1 only until a response arrives.
            var statusCode = -1;
            // Exceptions raised before the task is returned, such as the ArgumentException from
            // GetUri when the session id or InteractionId is missing, are rethrown unchanged and
            // reach the caller synchronously; failures of the HTTP call itself arrive through the
            // returned task instead.
            try
            {
                var blindTransferResponses = new BlindTransferResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The transfer data goes as the JSON body of a POST, with only the CSRF and cookie
                // headers that the session holds at this moment.
                var responseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);
                // ExecuteSynchronously runs the mapping on the thread that completes the HTTP
                // task, and TaskScheduler.Default keeps it off any captured synchronization
                // context; with CancellationToken.None and no NotOn options, the continuation runs
                // however the call ends.
                return responseTask.ContinueWith(t =>
                {
                    // Rethrowing t.Exception, itself an AggregateException, faults the returned
                    // task, so the caller sees an AggregateException whose inner exception is the
                    // original AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    // Reached only when the call did not fault; if the call task was canceled,
                    // reading Result throws and the returned task faults.
                    var response = t.Result;
                    // The response is disposed when this block ends, after the body has been read;
                    // the returned object keeps only the status code, the header and the parsed
                    // error data.
                    using (response)
                    {
                        // Stored before the switch, so the Perform methods can dispatch even for
                        // codes that get no body parsing, such as 200 or 409.
                        blindTransferResponses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;

                        // Only these six error codes have their body parsed; any other code,
                        // successes included, leaves the result with just StatusCode set.
                        switch (statusCode)
                        {
                            case 404:
                                {
                                    // If the body is not a non-null string, the pattern fails,
                                    // parsing is skipped and Response404 stays null, so a 404
                                    // handler then receives null.
                                    if (response.ReadResponseAsString() is string body)
                                    {
                                        var data = ErrorDataContract.CreateFromJson(body);
                                        blindTransferResponses.Response404 = data;
                                        return blindTransferResponses;
                                    }  
                                    break;
                                }
                            case 403:
                                {
                                    if (response.ReadResponseAsString() is string body)
                                    {
                                        var data = ErrorDataContract.CreateFromJson(body);
                                        blindTransferResponses.Response403 = data;
                                        return blindTransferResponses;
                                    }
                                    break;
                                }
                            case 400:
                                {
                                    if (response.ReadResponseAsString() is string body)
                                    {
                                        var data = ErrorDataContract.CreateFromJson(body);
                                        blindTransferResponses.Response400 = data;
                                        return blindTransferResponses;
                                    }
                                    break;
                                }
                            case 401:
                                {
                                    // The WWW-Authenticate header is read before the body, so it
                                    // is kept even when the body is missing and Response401 stays
                                    // null.
                                    blindTransferResponses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    if (response.ReadResponseAsString() is string body)
                                    {
                                        var data = ErrorDataContract.CreateFromJson(body);
                                        blindTransferResponses.Response401 = data;
                                        return blindTransferResponses;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    if (response.ReadResponseAsString() is string body)
                                    {
                                        var data = ErrorDataContract.CreateFromJson(body);
                                        blindTransferResponses.Response410 = data;
                                        return blindTransferResponses;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    if (response.ReadResponseAsString() is string body)
                                    {
                                        var data = ErrorDataContract.CreateFromJson(body);
                                        blindTransferResponses.Response500 = data;
                                        return blindTransferResponses;
                                    }
                                    break;
                                }
                        }
                        // Reached for codes outside the switch and for listed codes whose body was
                        // not a string; in both cases no error data is attached.
                        return blindTransferResponses;
                    }
                },
                    global::System.Threading.CancellationToken.None,
                    global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously,
                    global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only InteractionId comes from the caller; the session id and headers are pulled from the
        /// utility each time GetUri or GetHeaderParameters runs.
        /// </summary>
        public class BlindTransferRequestParameters
        {
            /// <summary>
            /// Interaction ID.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// For session id "s 1" and InteractionId "42/7", escaping gives the path
            /// /icws/s%201/interactions/42%2F7/blind-transfer, which CreateUri combines with the
            /// query text. Throws ArgumentException when the session holds no string sessionId or
            /// when InteractionId is null.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdText;
                if (webServiceUtility.GetSessionParameter("sessionId") is string sessionIdParameter)
                    sessionIdText = sessionIdParameter;
                else
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                string interactionIdText;
                if (InteractionId != null)
                    interactionIdText = InteractionId;
                else
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");

                // InvariantCulture keeps the formatting independent of the thread's culture, and
                // escaping each value keeps a slash or space inside an id from changing the path's
                // segments.
                var resource = string.Format(
                    global::System.Globalization.CultureInfo.InvariantCulture,
                    "/icws/{0}/interactions/{1}/blind-transfer",
                    Uri.EscapeDataString(sessionIdText),
                    Uri.EscapeDataString(interactionIdText));

                return webServiceUtility.CreateUri(resource, GetQueryString());
            }

            #pragma warning disable 1591

            private string GetQueryString()
            {
                return string.Empty;
            }

            #pragma warning restore 1591

            /// <summary>
            /// Adds a header only when the session holds a string for it; a missing or non-string
            /// value is skipped, so the dictionary may be empty but never holds a null value.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;

                var cookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeader != null)
                    headerParameters["Cookie"] = cookieHeader;

                return headerParameters;
            }
        }
        
        /// <summary>
        /// Result of one BlindTransfer call. Callers may call several Perform methods in turn; each
        /// checks StatusCode on its own, runs its handler at most once, and ignores a null handler.
        /// </summary>
        public class BlindTransferResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Takes no argument because a 200 reply's body is not read.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.OK)
                    return;
                handler();
            }
            /// <summary>
            /// Set only for a 404 whose body was a string; otherwise null, which is what
            /// PerformIfResponseIs404 then passes on.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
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
            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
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
            /// Treats 200 to 299 as success: 204 gives true, while 0, the value before StatusCode
            /// is set, and 404 both give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var i = (int)statusCode;
                return i >= 200 && i < 300;
            }

            /// <summary>
            /// Runs for any 2xx code, including ones with no dedicated method such as 201.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// With non-null handlers, exactly one of this and PerformOnSuccessResponse runs for
            /// any status.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs only for codes without a dedicated PerformIfResponseIs method. A 409 triggers
            /// it, and so does 204, since 200 is the only success code excluded, so a 204 also
            /// triggers PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                    return;
                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
