/*
 * Sends a POST that removes a file attachment from an email interaction and turns the HTTP reply
 * into a result object keyed by status code. EmailRemoveFileAttachment gets the URI and headers
 * from the request-parameters class. The URI holds the escaped session id and interaction id, and
 * the headers are a CSRF token and a cookie; both the session id and the headers are read from
 * session parameters on the shared IWebServiceUtility. It then posts the request serialized as
 * JSON. A continuation records the status, parses the error body for 400, 401, 403, 404, 410 and
 * 500, and stores it in the responses object. Callers then use that object's Perform methods,
 * which run a handler only when the stored status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Email.Attachments.File
{
    /// <summary>
    /// Keeps only the injected utility; each call builds its own responses object, so calls share
    /// no result state through this instance.
    /// </summary>
    public class RemoveResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility supplies session parameters, URI building and the HTTP call for every
        /// request made through this instance.
        /// </summary>
        public RemoveResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Argument checks, URI building and header collection run before any task exists. Their
        /// exceptions (ArgumentNullException here, ArgumentException from GetUri) therefore reach
        /// the caller directly instead of faulting the returned task. Failures of the call itself,
        /// or of parsing a reply body, surface only through the returned task.
        /// </summary>
        public Task<EmailRemoveFileAttachmentResponses> EmailRemoveFileAttachment(EmailRemoveFileAttachmentRequestParameters requestParameters, EmailRemoveFileAttachmentRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation and overwritten with the reply's status before the
            // switch reads it; -1 is only its value before any reply.
            var statusCode = -1;

            try
            {
                var responses = new EmailRemoveFileAttachmentResponses();

                // Throws if the session holds no string sessionId or InteractionId is null;
                // nothing has been sent at that point.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request object becomes the JSON POST body; the task completes with the raw
                // response, which the continuation owns and disposes.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously lets the mapping run on the thread that completed the call.
                // TaskScheduler.Default keeps it off any ambient scheduler such as a UI context.
                // No token is passed, so the continuation itself cannot be cancelled.
                return task.ContinueWith(t =>
                    {
                        // Throwing here faults the returned task, so callers see the call's
                        // AggregateException wrapped in another one. A cancelled call passes this
                        // check; reading t.Result then throws and faults the returned task the
                        // same way.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var webServiceResponse = t.Result;

                        // Disposes the response after the body is read and parsed, on every exit
                        // including the early returns inside the switch.
                        using (webServiceResponse)
                        {
                            // Set before any body is read so the Perform methods still work when a
                            // body is missing or the status has no case below.
                            responses.StatusCode = webServiceResponse.StatusCode;

                            statusCode = (int)webServiceResponse.StatusCode;

                            // Matched on the integer value; 204 and any unlisted status skip body
                            // reading and reach the final return with only StatusCode set.
                            switch (statusCode)
                            {
                                case 400:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        // A null body leaves Response400 null and breaks to the
                                        // final return, so a handler given to
                                        // PerformIfResponseIs400 receives null; every error case
                                        // below follows this pattern.
                                        if (text == null) break;

                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(text);
                                        responses.Response400 = response;
                                        return responses;
                                    }

                                case 404:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        if (text == null) break;

                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(text);
                                        responses.Response404 = response;
                                        return responses;
                                    }

                                case 403:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        if (text == null) break;

                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(text);
                                        responses.Response403 = response;
                                        return responses;
                                    }

                                // The header is read before the body check, so WWW_Authenticate is
                                // kept even when the body is null and this case breaks out.
                                case 401:
                                    //If encountered, grab WWW-Authenticate header.
                                    responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        if (text == null) break;

                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(text);
                                        responses.Response401 = response;
                                        return responses;
                                    }

                                case 410:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        if (text == null) break;

                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(text);
                                        responses.Response410 = response;
                                        return responses;
                                    }

                                case 500:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        if (text == null) break;

                                        var response = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(text);
                                        responses.Response500 = response;
                                        return responses;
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
        /// Holds only the caller-supplied interaction id; the session id comes from the utility,
        /// not from this object.
        /// </summary>
        public class EmailRemoveFileAttachmentRequestParameters
        {
            public String InteractionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as String;
                if (sessionIdParameterValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var interactionIdInterpolationValue = InteractionId;
                if (interactionIdInterpolationValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }

                // Each value is escaped as a single path segment. Session id "a b" with
                // interaction id "1/2" gives
                // /icws/a%20b/interactions/1%2F2/email/attachments/file/remove, so a slash in a
                // value cannot add a path level.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/email/attachments/file/remove", Uri.EscapeDataString(sessionIdParameterValue), Uri.EscapeDataString(interactionIdInterpolationValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Empty: this endpoint sends no query parameters.
            /// </summary>
            private String GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// A header is added only when the session holds a string under that name. Missing or
            /// non-string values are left out rather than sent empty, so the dictionary has zero,
            /// one or two entries.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new Dictionary<string, object>();

                var csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfTokenHeaderValue != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderValue;
                }

                var cookieHeaderValue = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookieHeaderValue != null)
                {
                    dictionary["Cookie"] = cookieHeaderValue;
                }

                return dictionary;
            }
        }

        /// <summary>
        /// Filled once by the continuation. StatusCode decides which Perform method runs its
        /// handler, and only the body property matching that status can be non-null.
        /// </summary>
        public class EmailRemoveFileAttachmentResponses
        {
            /// <summary>
            /// Set only for a 401 reply; null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 204 reply has no parsed body, so this handler takes no argument; for 204,
            /// PerformOnSuccessResponse fires as well, so calling both runs two handlers.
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// The handler gets the parsed error only when the reply was 400 with a body; a 400
            /// without a body passes null, and other statuses skip the handler.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// The whole 2xx range counts as success: 200, 204 and 299 pass, while 199 and 300 do
            /// not.
            /// </summary>
            private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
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
            /// Runs for every non-2xx code, including those with their own Perform method, so a 404
            /// fires both this handler and PerformIfResponseIs404's.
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
            /// Fallback for codes without a dedicated method: it runs for 200, 409 or 503, but not
            /// for 204 or any of the six parsed error codes. A null handler is ignored, as in every
            /// Perform method here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// The response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
