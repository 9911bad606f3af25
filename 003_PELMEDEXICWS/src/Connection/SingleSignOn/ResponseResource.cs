/*
 * Fetches the outcome of a single sign-on exchange with an HTTP GET and turns the reply into a
 * typed result object. GetSingleSignOnResponse asks its parameter object for the URI and the
 * optional Cookie header, then passes both to the web service utility's asynchronous call. A
 * chained continuation reads the status code, parses the body for 200, 400, 410 and 500, and
 * disposes the response. Callers then use the returned result's handler methods, chosen by status
 * code, instead of reading its internal body properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Connection.SingleSignOn
{
    public class ResponseResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public ResponseResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Argument and URI errors are thrown synchronously before any task exists; failures of the
        /// HTTP call itself surface only through the returned task.
        /// </summary>
        public Task<GetSingleSignOnResponseResponses> GetSingleSignOnResponse(GetSingleSignOnResponseRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new GetSingleSignOnResponseResponses();
                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET sends no body, so null is passed as the content.
                var responseTask = _WebServiceUtility.CallAsync(uri,
                                          "GET",
                                          null,
                                          headers);

                // ExecuteSynchronously on the default scheduler lets parsing run on the thread
                // that completed the call, and CancellationToken.None means the continuation is
                // never skipped.
                return responseTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Throwing here faults the returned task, with the call's original failure
                        // nested inside the continuation's own AggregateException.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the call task was canceled rather than faulted, reading Result throws
                    // here instead, which also faults the returned task.
                    var response = t.Result;
                    try
                    {
                        // The status is stored before the switch, so codes with no case, such as
                        // 404, still return a result that has only StatusCode set.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var responseBody = response.ReadResponseAsString();
                                // A null body breaks out to the plain return and leaves
                                // Response200 null, yet PerformIfResponseIs200 will still call its
                                // handler, passing null.
                                if (responseBody != null)
                                {
                                    var responseObject = SingleSignOnResponseDataContract.CreateFromJson(responseBody);
                                    responses.Response200 = responseObject;
                                    return responses;
                                }
                                break;
                            }
                            // The 400, 500 and 410 branches all parse the shared error contract
                            // and differ only in which property receives it.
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
                        }
                        return responses;
                    }
                    finally
                    {
                        // The response is disposed on every path, including when JSON parsing
                        // throws, so the body must be fully read inside the switch.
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
        /// The body properties are internal, so callers reach parsed data only through the
        /// PerformIf handlers, which test StatusCode rather than whether a body was set.
        /// </summary>
        public class GetSingleSignOnResponseResponses
        {
            public global::System.Net.HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// Success.
            /// </summary>
            internal SingleSignOnResponseDataContract Response200 { get; set; }
            public void PerformIfResponseIs200(global::System.Action<SingleSignOnResponseDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode == global::System.Net.HttpStatusCode.OK)
                {
                    handler(Response200);
                }
            }

            /// <summary>
            /// Invalid Request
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
            /// Success means 200 through 299 inclusive; for 204, both PerformOnSuccessResponse and
            /// PerformDefault fire, because PerformDefault excludes only the four handled codes.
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

            /// <summary>
            /// Runs for any status outside 200–299, including 400, 410 and 500, which also have
            /// their own handlers.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Catches every status without a dedicated handler; a 404 result reaches only this and
            /// PerformOnFailureResponse.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null) return;
                if(StatusCode != global::System.Net.HttpStatusCode.OK &&
                   StatusCode != global::System.Net.HttpStatusCode.BadRequest &&
                   StatusCode != global::System.Net.HttpStatusCode.InternalServerError &&
                   StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }
        }

        /// <summary>
        /// The only input is a caller-supplied cookie, sent as a header; the path is fixed.
        /// </summary>
        public class GetSingleSignOnResponseRequestParameters
        {
            public string Cookie { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                const string template = "/icws/connection/single-sign-on/response";
                // The template has no placeholders, so formatting returns it unchanged.
                var formattedUri = string.Format(CultureInfo.InvariantCulture, template);
                return webServiceUtility.CreateUri(formattedUri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// The cookie comes from this object rather than from session state; when it is null no
            /// header is sent.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var cookieHeader = Cookie;
                if (cookieHeader != null)
                {
                    headers["Cookie"] = cookieHeader;
                }
                return headers;
            }
        }
    }
}
