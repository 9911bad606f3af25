/*
 * Concludes a consult on an interaction by sending a POST without a body to the ICWS web service,
 * and wraps the reply in ConsultConcludeResponses. The request parameters build the path from the
 * session's sessionId, InteractionId and ConsultId, and build the headers from the CSRF token and
 * cookie held in the session. The continuation on CallAsync copies the status code. For 400, 401,
 * 403, 404, 410 and 500, it also parses the JSON error body into the matching internal property.
 * Callers then branch with the Perform methods, where 204 is the only success code with its own
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Consult
{
    public class ConcludeResource : IResource
    {
        /// <summary>
        /// Performs the session lookups, URI creation and the HTTP call for this resource.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ConcludeResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Only the identifiers are needed, because the conclude request carries no body. A null
        /// argument or a missing identifier throws synchronously from here rather than through the
        /// task.
        /// </summary>
        public Task<ConsultConcludeResponses> ConsultConclude(ConsultConcludeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;
            try
            {
                // The result object is captured by the continuation and filled in there.
                var response = new ConsultConcludeResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body argument is null, so only the URI and the session headers describe the
                // request.
                var webResponse = _WebServiceUtility.CallAsync(uri, "POST", null, headerParams);
                // The continuation cannot be cancelled, prefers to run synchronously on the
                // completing thread, and uses the default scheduler rather than any caller
                // context.
                return webResponse.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing faults the returned task; awaiting it surfaces t.Exception,
                            // an AggregateException that wraps the failure.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response object is disposed after its status, header and body have
                        // been read. The result keeps only copied values.
                        using (IWebServiceResponse result = t.Result)
                        {
                            response.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Only the six listed codes read a body. A 204 or any other code
                            // returns with nothing but StatusCode filled in.
                            switch (statusCode)
                            {
                                case 404:
                                    {
                                        var data = result.ReadResponseAsString();
                                        // A null body skips parsing, and the object is returned
                                        // with Response404 still null, so a 404 handler may be
                                        // passed null.
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response404 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                                case 403:
                                    {
                                        var data = result.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response403 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                                case 400:
                                    {
                                        var data = result.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response400 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                                case 401:
                                    {
                                        // The challenge header is captured before the body check,
                                        // so it survives a 401 with an empty body.
                                        response.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                        var data = result.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response401 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                                case 410:
                                    {
                                        var data = result.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response410 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                                case 500:
                                    {
                                        var data = result.ReadResponseAsString();
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response500 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                            }

                            // Shared return for unmatched codes and for matched codes whose body
                            // was null.
                            return response;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Identifies the consult to conclude. The session's sessionId is added when the path is
        /// built, so the session must already hold it as a string.
        /// </summary>
        public class ConsultConcludeRequestParameters
        {
            public String InteractionId { get; set; }

            public String ConsultId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast turns a non-string session value into null, so it fails exactly like
                // an absent one.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Validation follows path order, so the first missing value is the one reported.
                string interactionId = InteractionId;
                if (interactionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'interactionId' was missing or of the wrong type.",
                        "interactionId");
                }

                string consultId = ConsultId;
                if (consultId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'consultId' was missing or of the wrong type.", "consultId");
                }

                // Each identifier is escaped into its own segment. For sessionId "s1",
                // InteractionId "7" and ConsultId "a b", the path is
                // "/icws/s1/interactions/7/consult/a%20b/conclude".
                string resourcePath = String.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/interactions/{1}/consult/{2}/conclude",
                    Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId), Uri.EscapeDataString(consultId));

                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// Conclude uses no query parameters, so CreateUri gets an empty query.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and cookie only when the session holds them as strings; with
            /// neither present the dictionary is empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }

                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParams["Cookie"] = cookie;
                }

                return headerParams;
            }
        }

        /// <summary>
        /// Records one reply, and StatusCode selects which Perform methods fire. Overlap is
        /// expected: a 204 fires PerformIfResponseIs204 and PerformOnSuccessResponse, but not
        /// PerformDefault or PerformOnFailureResponse.
        /// </summary>
        public class ConsultConcludeResponses
        {

            /// <summary>
            /// Populated only for a 401 reply.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Runs only on 204 No Content and passes nothing, since no success body is parsed. A
            /// null handler is ignored, as in every Perform method of this class.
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

                handler();
            }

            /// <summary>
            /// Set only when a 404 reply had a body.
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

                handler(Response404);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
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

                handler(Response400);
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

                handler(Response401);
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

                handler(Response410);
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

                handler(Response500);
            }

            /// <summary>
            /// True for 200–299 inclusive; for example, 204 gives true and 410 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int) statusCode;
                return (statusCodeAsInt >= 200 && statusCodeAsInt < 300);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for any code outside 2xx, including codes with no dedicated method, such as
            /// 409.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler only for codes lacking their own PerformIf method. A 200 or 409
            /// reaches it, while 204, 400, 401, 403, 404, 410 and 500 return early.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NoContent)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NotFound)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Forbidden)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.BadRequest)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Unauthorized)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Copied from the web response first, so it holds the real status even when the
            /// matching error property is null.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
