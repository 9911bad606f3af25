/*
 * Posts a JSON request that uploads a file attachment to an email interaction and maps the reply
 * into a result object keyed by status code. EmailUploadFileAttachment builds the URI from the
 * session id and InteractionId and gathers CSRF and cookie headers, all through the shared
 * IWebServiceUtility. It then starts the call and attaches a continuation. The continuation
 * records the status code and parses the body: a 202 becomes an upload response contract, and 400,
 * 401, 403, 404, 410 and 500 become error contracts. Callers inspect the outcome through the
 * responses object's Perform methods, which run a handler only when the stored status matches.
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
    /// Holds only the injected utility; every upload call creates its own responses object, so
    /// results are never shared between calls.
    /// </summary>
    public class UploadResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// All session lookups, URI creation and the HTTP call for this instance go through the
        /// utility given here.
        /// </summary>
        public UploadResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Null arguments, a missing session id or a null InteractionId throw synchronously, before
        /// any request is sent. Transport failures and body-parsing errors instead fault the
        /// returned task.
        /// </summary>
        public Task<EmailUploadFileAttachmentResponses> EmailUploadFileAttachment(EmailUploadFileAttachmentRequestParameters requestParameters, EmailUploadFileAttachmentRequestDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // The continuation closes over this local and replaces -1 with the reply's status
            // before the switch uses it.
            var statusCode = -1;

            try
            {
                var responses = new EmailUploadFileAttachmentResponses();

                // GetUri throws ArgumentException when sessionId or InteractionId is missing, so a
                // bad request never reaches the network.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request is serialized to JSON as the POST body; the response the task yields
                // is disposed by the continuation.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // The continuation runs inline on the completing thread (ExecuteSynchronously)
                // under the default scheduler, so it does not post back to a captured context.
                // Passing CancellationToken.None means only the call's own outcome decides what
                // happens.
                return task.ContinueWith(t =>
                    {
                        // Rethrowing faults the returned task, with the original
                        // AggregateException nested inside a new one. A cancelled call is not
                        // caught here, but t.Result then throws and faults the task.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var webServiceResponse = t.Result;

                        // The using block releases the response after parsing, including on the
                        // early returns from each case.
                        using (webServiceResponse)
                        {
                            // Recorded first so that StatusCode is correct even when the body is
                            // null or the status is not listed below.
                            responses.StatusCode = webServiceResponse.StatusCode;

                            statusCode = (int)webServiceResponse.StatusCode;

                            // Only the listed codes have their body read; any other code, such as
                            // 200 or 409, reaches the final return with just StatusCode set.
                            switch (statusCode)
                            {
                                case 202:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        // If the 202 body is null, Response202 stays null and the
                                        // case breaks to the final return; PerformIfResponseIs202
                                        // then hands null to its handler.
                                        if (text == null) break;

                                        var response = EmailUploadFileAttachmentResponseDataContract.CreateFromJson(text);
                                        responses.Response202 = response;
                                        return responses;
                                    }

                                case 400:
                                    {
                                        var text = webServiceResponse.ReadResponseAsString();
                                        // A missing error body leaves Response400 null, and the
                                        // break falls through to the final return; the 404, 403,
                                        // 401, 410 and 500 cases behave alike.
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

                                // WWW-Authenticate is captured before the body is read, so the
                                // header survives even when a null body makes this case break.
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
        /// Carries only the interaction id; the session id is taken from the utility each time
        /// GetUri runs.
        /// </summary>
        public class EmailUploadFileAttachmentRequestParameters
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

                // Uri.EscapeDataString keeps each value within one segment. For example, session
                // "s 1" and interaction "7/8" yield
                // /icws/s%201/interactions/7%2F8/email/attachments/file/upload.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/email/attachments/file/upload", Uri.EscapeDataString(sessionIdParameterValue), Uri.EscapeDataString(interactionIdInterpolationValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// No query parameters for this endpoint, so an empty string is passed to CreateUri.
            /// </summary>
            private String GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is included only when its session value is a string. An absent or
            /// non-string value is omitted, not sent blank, so the result can be empty.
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
        /// Populated once by the continuation; which Perform method fires depends on StatusCode,
        /// and at most one ResponseNNN property holds a parsed body.
        /// </summary>
        public class EmailUploadFileAttachmentResponses
        {
            /// <summary>
            /// Filled only when the reply status was 401; remains null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal EmailUploadFileAttachmentResponseDataContract Response202 { get; set; }
            /// <summary>
            /// Fires only for 202, passing the parsed upload result or null if the body was
            /// missing. Because 202 is in the 2xx range, PerformOnSuccessResponse fires for the
            /// same reply.
            /// </summary>
            public void PerformIfResponseIs202(Action<EmailUploadFileAttachmentResponseDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Accepted)
                {
                    return;
                }

                handler(Response202);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// The handler receives the parsed error for a 400 with a body and null for a 400
            /// without one; other statuses skip it.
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
            /// Any 2xx code is success: 200, 202 and 299 qualify, while 199 and 300 do not.
            /// </summary>
            private Boolean IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Fires for every 2xx reply, overlapping with PerformIfResponseIs202 when the status
            /// is 202.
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
            /// Fires for all non-2xx codes, so a 410 runs both this handler and the one given to
            /// PerformIfResponseIs410.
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
            /// Catches only codes with no dedicated method. It fires for 200, 204 or 409, but not
            /// for 202 or the six parsed error statuses. As everywhere here, a null handler is
            /// ignored.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Accepted ||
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
