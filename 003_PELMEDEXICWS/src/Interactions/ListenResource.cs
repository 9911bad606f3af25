/*
 * Posts a listen request for one interaction, with a caller-supplied data contract serialized as
 * the JSON body, and wraps the HTTP reply in an object queried by status code. Listen gets the
 * escaped URI and the CSRF-token and Cookie headers from the nested parameters class, which reads
 * both from the web service utility's session values. When the call completes, a continuation
 * records the status code. For 400, 401, 403, 404, 410 and 500 it parses the body into an error
 * contract kept for that code. The caller then invokes Perform methods, and each runs its handler
 * only if the recorded status matches.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions
{
    public class ListenResource:IResource
    {
        #region defined types

        /// <summary>
        /// Carries only the interaction ID. The session ID comes from the utility's session values
        /// whenever GetUri runs.
        /// </summary>
        public class ListenRequestParameters
        {
            /// <summary>
            /// The unique ID for an interaction.
            /// The ID provided should have these characteristics: [_A-Za-z0-9]+[_.A-Za-z0-9-]*.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// Produces the listen URI from the escaped session and interaction IDs. For example,
            /// an interaction ID containing a space is sent as "%20", so it cannot alter the path
            /// structure. A null ID, or a session value that is missing or not a string, throws
            /// ArgumentException before any request is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var interactionId = InteractionId;
                if(interactionId == null)
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                // Formatting with the invariant culture keeps the path the same regardless of the
                // thread's culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/listen", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is added to the list, so the joined query string passed to CreateUri is
            /// empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryParameters = new List<string>();
                return String.Join("&", queryParameters);
            }

            /// <summary>
            /// A header is added only when its session value is a non-null string. An absent token
            /// or cookie is simply omitted.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                var header_PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(header_PELMEDEX_ICWS_CSRF_Token != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = header_PELMEDEX_ICWS_CSRF_Token;
                var header_Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(header_Cookie != null)
                    headers["Cookie"] = header_Cookie;
                return headers;
            }
        }

        /// <summary>
        /// Outcome of one listen call. StatusCode is always set, and at most one of the error
        /// contracts is filled, matching that code. A listed error code whose reply had no body
        /// leaves its contract null.
        /// </summary>
        public class ListenResponses
        {
            /// <summary>
            /// The 200 reply has no parsed body, so the handler gets no argument.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.OK)
                    return;
                handler();
            }

            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Passes Response404, which may be null when the server's 404 reply had no body.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.NotFound)
                    return;
                handler(Response404);
            }

            internal ErrorDataContract Response403 { get; set; }
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.Forbidden)
                    return;
                handler(Response403);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.BadRequest)
                    return;
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Copied from the WWW-Authenticate header of a 401 reply before its body is read, so
            /// it can be set even when Response401 is null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.Unauthorized)
                    return;
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.Gone)
                    return;
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                    return;
                if(StatusCode != HttpStatusCode.InternalServerError)
                    return;
                handler(Response500);
            }

            /// <summary>
            /// Success is 200 to 299 inclusive, since MultipleChoices is 300 and one is subtracted.
            /// A 201 passes, while a 300 or a 500 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeValue = (int)statusCode;
                var successStatusMinValue = (int)HttpStatusCode.OK;
                var successStatusMaxValue = ((int)HttpStatusCode.MultipleChoices) - 1;
                return (successStatusMinValue <= statusCodeValue) && (statusCodeValue <= successStatusMaxValue);
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                    return;
                if(IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs for any code outside 200–299, including codes that also have a dedicated
            /// Perform method, so the two can both fire.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                    return;
                if(!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// A fallback handler for codes without a dedicated method, such as 502. It returns
            /// early on the seven codes named in the switch.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                    return;
                switch(StatusCode)
                {
                    case HttpStatusCode.OK:
                    case HttpStatusCode.NotFound:
                    case HttpStatusCode.Forbidden:
                    case HttpStatusCode.BadRequest:
                    case HttpStatusCode.Unauthorized:
                    case HttpStatusCode.Gone:
                    case HttpStatusCode.InternalServerError: return; // will exit on these known responses
                }
                handler(StatusCode);
            }

            public HttpStatusCode StatusCode { get; set; }
        }

        #endregion

        #region private attributes/properties

        /// <summary>
        /// Shared source of session values, URI building and the transport used by Listen.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        #endregion

        #region constructor/finalizer

        public ListenResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility; 
        }

        #endregion

        #region invoke methods

        /// <summary>
        /// Listen to an interaction. Cause interaction events for that interaction to be sent to this ICWS client connection.
        /// POST /icws/{sessionId}/interactions/{interactionId}/listen
        /// Header: Content-Type:application/json
        /// Implicit Headers: PELMEDEX-ICWS-CSRF-Token, Cookie
        /// Status Code: 200, OK: Listen reflects connection has joined interaction and other participants state has been reported.  Notifications: attribute_changed, participant_changed, join (Notification for other session), joinDisallowed (Notification for other session)
        /// Status Code: 404, Not Found: Interaction not found
        /// Status Code: 403, Forbidden: Interaction operation not allowed or not active
        /// Status Code: 400, Bad Request: Interaction malformed or not valid
        /// </summary>
        /// <param name="requestParameters">Parameters for the listen request.</param>
        /// <param name="request">The request data contract.</param>

        public Task<ListenResponses> Listen(ListenRequestParameters requestParameters, ListenParametersDataContract request)
        {
            // These checks, GetUri and GetHeaderParameters run before any task exists, so their
            // exceptions reach the caller directly rather than through the returned task.
            if(requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // The request contract is required because it is serialized into the POST body.
            if(request == null)
                throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {
                // Captured by the continuation and filled in once the reply is available.
                var responses = new ListenResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var webServiceHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The contract's JSON is the body. Headers carry only the session's token and
                // cookie values gathered above.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), webServiceHeaderParameters);
                // The continuation runs synchronously on the completing thread where possible, on
                // the default scheduler rather than any ambient one, and without a cancellation
                // token.
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // Rethrowing here faults the returned task, with the call's
                        // AggregateException wrapped inside another one.
                        throw (t.Exception != null)
                            ? t.Exception
                            : new Exception("Unable to execute web service call");
                    }
                    // Disposing the response at the end of this block means every read of its body
                    // or headers has to happen within it. A canceled call task throws here when
                    // Result is accessed.
                    using(var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Bodies are parsed only for the six listed codes. Any other code returns
                        // with StatusCode alone.
                        switch(statusCode)
                        {
                            case 404:
                            {
                                // When the body is null the case breaks, and the unchanged
                                // responses object is returned with Response404 still null. The
                                // remaining cases work the same way.
                                var json = response.ReadResponseAsString();
                                if(json != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(json);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                var json = response.ReadResponseAsString();
                                if(json != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(json);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var json = response.ReadResponseAsString();
                                if(json != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(json);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                // Read before the body, so it is kept whether or not the body
                                // below is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var json = response.ReadResponseAsString();
                                if(json != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(json);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var json = response.ReadResponseAsString();
                                if(json != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(json);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var json = response.ReadResponseAsString();
                                if(json != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(json);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Reached for 200, for codes outside the switch, and for listed codes
                        // whose body was null.
                        return responses;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default);
            }
            catch(Exception)
            {
                throw;
            }
        }

        #endregion
    }
}
