/*
 * Sends a POST that invites a party into a conference through the ICWS web service and turns the
 * HTTP reply into a result object keyed by status code. The nested request-parameter class builds
 * the URI from the session's sessionId and ConferenceId, and builds the headers from the CSRF
 * token and cookie held in the session. Both read session state through the same
 * IWebServiceUtility that performs the call. ConferenceInviteParty calls CallAsync, and a
 * continuation copies the status code, parses a JSON error body for 400, 401, 410 and 500, and
 * returns the result. Callers then branch on that result through its Perform methods, since the
 * parsed error bodies have only internal accessors.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conferences
{
    public class InvitePartyResource : IResource
    {
        /// <summary>
        /// One utility supplies the session values, builds the URI and performs the HTTP call, so
        /// all three steps work against the same session.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public InvitePartyResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// The argument and URI checks run before any task exists. A null argument, a missing
        /// sessionId or a null ConferenceId therefore throws directly from this call instead of
        /// faulting the returned task.
        /// </summary>
        public Task<ConferenceInvitePartyResponses> ConferenceInviteParty(
            ConferenceInvitePartyRequestParameters requestParameters, InvitePartyParametersDataContract request)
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
                // Created before the call and captured by the continuation, which fills it in once
                // the web response arrives.
                var response = new ConferenceInvitePartyResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is the invite parameters serialized to JSON; the headers contain only
                // what GetHeaderParameters found in the session.
                var webResponse = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);
                // CancellationToken.None means the continuation is never skipped by cancellation.
                // ExecuteSynchronously lets it run on the completing thread where possible, and
                // TaskScheduler.Default keeps it off any scheduler that is current for the caller.
                return webResponse.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Throwing here faults the returned task. Awaiting that task rethrows
                            // t.Exception, which is itself an AggregateException wrapping the
                            // original failure.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The web response is disposed once its status, header and body have been
                        // read; only copied values survive in the result object.
                        using (IWebServiceResponse result = t.Result)
                        {
                            response.StatusCode = result.StatusCode;
                            statusCode = (int)result.StatusCode;
                            // Only these four codes get a body parsed. Any other code, including
                            // the 202 success, falls through with just StatusCode set.
                            switch (statusCode)
                            {
                                case 400:
                                    {
                                        var data = result.ReadResponseAsString();
                                        // A null body breaks out of the case, and the same object
                                        // is returned with Response400 still null, so a 400
                                        // handler can receive null.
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
                                        // The challenge header is copied before the body is read,
                                        // so it is kept even when the 401 body is null.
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

                            // Reached for codes with no case above and for listed codes whose body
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
        /// Holds the path value for the call and turns it, together with session state, into the
        /// URI and headers.
        /// </summary>
        public class ConferenceInvitePartyRequestParameters
        {
            public String ConferenceId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as-cast makes a non-string session value behave like a missing one, so both
                // cases raise the same ArgumentException.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                string conferenceId = ConferenceId;
                // Only null is rejected here; any other string, including an empty one, goes on
                // into the path.
                if (conferenceId == null)
                {
                    throw new ArgumentException(
                        "Value for required parameter 'conferenceId' was missing or of the wrong type.", "conferenceId");
                }

                // Each value is percent-escaped so that reserved characters stay inside a single
                // segment. For sessionId "s1" and ConferenceId "c 7/x", the path is
                // "/icws/s1/interactions/conferences/c%207%2Fx/invite-party".
                string resourcePath = String.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/interactions/conferences/{1}/invite-party",
                    Uri.EscapeDataString(sessionId), Uri.EscapeDataString(conferenceId));

                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so CreateUri always receives an empty query
            /// string.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Each header is added only when its session value is a non-null string, so the
            /// dictionary may be empty. The header names match the session keys.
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
        /// Holds the outcome of one call, and StatusCode decides which Perform methods fire.
        /// Several can fire for one reply: a 400 triggers PerformIfResponseIs400 and
        /// PerformOnFailureResponse, but not PerformDefault.
        /// </summary>
        public class ConferenceInvitePartyResponses
        {

            /// <summary>
            /// Set only when the reply is 401; for every other code it stays null.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only for 202 Accepted and passes no data, because no success body is parsed. A
            /// null handler is ignored here, as in the other Perform methods.
            /// </summary>
            public void PerformIfResponseIs202(Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.Accepted)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Filled by the continuation only when a 400 reply carried a body.
            /// </summary>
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
            /// The whole 2xx range counts as success: 202 gives true, and 410 gives false.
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
            /// Any code outside 200–299 triggers the handler, including codes that have no
            /// dedicated method.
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
            /// The handler runs only for codes that have no PerformIf method of their own. For
            /// example, 200 or 404 reach it, while 202, 400, 401, 410 and 500 return early.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.Accepted)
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
            /// Copied from the web response before any body is parsed, so it is set even when the
            /// error property stays null.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
