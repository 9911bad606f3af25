/*
 * Posts a change-audience request for a consult on an interaction and maps the reply to a result
 * object keyed by status code. ConsultChangeAudienceRequestParameters builds a three-part path
 * from the session's sessionId plus InteractionId and ConsultId, and builds headers from the CSRF
 * token and cookie in the session. ConsultChangeAudience sends the serialized parameters through
 * CallAsync. Its continuation records the status, parses a JSON error body for 400, 401, 403, 404,
 * 410 and 500, and hands back ConsultChangeAudienceResponses. Callers then use that class's
 * Perform methods, which read the error bodies set internally by the continuation.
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
    public class ChangeAudienceResource : IResource
    {
        /// <summary>
        /// Used for session lookups, URI creation and the HTTP call, so the path, headers and
        /// request all come from one session.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ChangeAudienceResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Validation and URI building happen synchronously. A null argument or a missing
        /// sessionId, InteractionId or ConsultId throws from this method itself, before any request
        /// is sent or any task is returned.
        /// </summary>
        public Task<ConsultChangeAudienceResponses> ConsultChangeAudience(
            ConsultChangeAudienceRequestParameters requestParameters, ChangeAudienceParametersDataContract request)
        {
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
                // Allocated up front and captured by the continuation, which fills it in after the
                // call completes.
                var response = new ConsultChangeAudienceResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The change-audience parameters travel as the JSON body of the POST.
                var webResponse = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);
                // The continuation ignores cancellation tokens and runs on the default scheduler.
                // With ExecuteSynchronously it usually runs on the thread that completed the web
                // call, not on the caller's context.
                return webResponse.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Faulting the continuation propagates the failure. Awaiting the
                            // returned task rethrows t.Exception, an AggregateException around the
                            // original error.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The using block releases the web response as soon as its status, header
                        // and body have been copied out.
                        using (IWebServiceResponse result = t.Result)
                        {
                            response.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Case order does not affect matching. Each listed code parses its
                            // body into the property of the same number, and any other code,
                            // including the expected 204, returns with only StatusCode set.
                            switch (statusCode)
                            {
                                case 404:
                                    {
                                        var data = result.ReadResponseAsString();
                                        // When the body is null the case breaks, and the object is
                                        // still returned with Response404 left null. A 404 handler
                                        // must therefore accept null.
                                        if (data != null)
                                        {
                                            var responseData = ErrorDataContract.CreateFromJson(data);
                                            response.Response404 = responseData;
                                            return response;
                                        }

                                        break;
                                    }

                                // A 403 body is parsed the same way into Response403.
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
                                        // The header is stored before the body is examined, so a
                                        // 401 without a body still carries its challenge value.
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

                            // The common exit for unlisted codes and for listed codes whose body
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
        /// Supplies the two identifiers that, together with the session's sessionId, address one
        /// consult on one interaction.
        /// </summary>
        public class ConsultChangeAudienceRequestParameters
        {
            public String InteractionId { get; set; }

            public String ConsultId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is absent or not a string fails the as-cast and is reported
                // in the same way.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // The checks run in path order, sessionId, then interactionId, then consultId, so
                // when several are missing the exception names the first one.
                string interactionId = InteractionId;
                if (interactionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'interactionId' was missing or of the wrong type.",
                        "interactionId");
                }

                string consultId = ConsultId;
                // Only null is rejected; an empty ConsultId is accepted and becomes an empty path
                // segment.
                if (consultId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'consultId' was missing or of the wrong type.", "consultId");
                }

                // Escaping keeps each identifier within its own segment. With sessionId "s1",
                // InteractionId "100" and ConsultId "c/2", the path is
                // "/icws/s1/interactions/100/consult/c%2F2/change-audience". The invariant culture
                // keeps the format independent of the thread's culture.
                string resourcePath = String.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/interactions/{1}/consult/{2}/change-audience",
                    Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId), Uri.EscapeDataString(consultId));

                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// The endpoint has no query parameters, so this always contributes an empty string.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Copies the CSRF token and cookie from the session under the same header names. Each
            /// is added only when it is a non-null string, and with neither present the dictionary
            /// is empty.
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
        /// Holds the result of one call, and StatusCode alone decides which Perform methods run. A
        /// caller may register several, and more than one can fire. For example, a 403 runs
        /// PerformIfResponseIs403 and PerformOnFailureResponse.
        /// </summary>
        public class ConsultChangeAudienceResponses
        {

            /// <summary>
            /// Filled only for a 401 reply; it remains null for all other codes.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for 204 No Content, with no argument because nothing is parsed on
            /// success. A null handler is silently ignored, as in every Perform method of this
            /// class.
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
            /// Set by the continuation only when a 404 reply had a body; otherwise null.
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

            /// <summary>
            /// Set only from a 403 body; otherwise null.
            /// </summary>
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
            /// Any 2xx counts as success: 204 and 200 give true, and 403 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int) statusCode;
                return (statusCodeAsInt >= 200 && statusCodeAsInt < 300);
            }

            /// <summary>
            /// Covers the whole 2xx range, so it also fires for a 200 or 202 that has no dedicated
            /// method.
            /// </summary>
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
            /// Fires for every code outside 200–299, whether or not a dedicated method exists for
            /// it.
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
            /// Runs the handler only for codes without their own PerformIf method. A 200 or 202
            /// reaches it even though it is a success, while 204 and the six error codes return
            /// early.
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
            /// Assigned from the web response before any body is read, so it is valid even when the
            /// matching error property is null.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
