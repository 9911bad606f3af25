/*
 * Sends a POST to the join endpoint of one interaction and turns the HTTP reply into an object
 * that callers query by status code. Join asks the nested parameters class for the escaped URI and
 * for the CSRF-token and Cookie headers, both read from the shared web service utility's session
 * values, then sends the call with no body. A continuation copies the status code into a fresh
 * responses object. For 400, 401, 403, 404, 410 and 500 it parses the body into an error contract
 * stored for that code. Callers then run one or more Perform methods, and each calls its handler
 * only when the stored status matches.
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
    public class JoinResource:IResource
    {
        #region defined types

        /// <summary>
        /// Holds the input for one call. The session ID is not stored here; it is pulled from the
        /// utility each time a URI is built, so one instance can be reused after the session
        /// changes.
        /// </summary>
        public class JoinRequestParameters
        {
            /// <summary>
            /// The unique ID for an interaction.
            /// The ID provided should have these characteristics: [_A-Za-z0-9]+[_.A-Za-z0-9-]*.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// Builds the full request URI. Both IDs go through Uri.EscapeDataString so each stays
            /// a single path segment; for example, an interaction ID "a/b" becomes "a%2Fb". A
            /// missing session value or a null InteractionId throws ArgumentException before any
            /// network call is made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast makes a session value of another type count as missing, so
                // it also ends in the exception below.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var interactionId = InteractionId;
                if(interactionId == null)
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                // Invariant culture keeps the formatted path independent of the current thread's
                // culture settings.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/join", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// The list is never filled, so this endpoint always gets an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                var queryParameters = new List<string>();
                return String.Join("&", queryParameters);
            }

            /// <summary>
            /// Only session values that exist and are strings become headers. A missing token or
            /// cookie is left out rather than sent as a null header.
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
        /// Result of one join call. Join always sets StatusCode, and at most one error contract is
        /// filled, the one matching that code. That contract stays null when the server sent no
        /// body.
        /// </summary>
        public class JoinResponses
        {
            /// <summary>
            /// No body is parsed for 200, so this handler takes no argument.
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
            /// Passes Response404, which is null if the 404 reply had no body.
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
            /// Filled from the WWW-Authenticate response header on a 401. It is read before the
            /// body, so it is set even when no error body came back.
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
            /// Treats 200 through 299 as success: MultipleChoices is 300, so the upper bound is
            /// 299. For example, 204 counts as success, while 302 and 404 go to
            /// PerformOnFailureResponse.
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

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                    return;
                if(!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs the handler only for codes that have no dedicated Perform method, such as 302
            /// or 503. The seven listed codes return without calling it.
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
        /// Supplies session values, URI construction and the HTTP transport for every call this
        /// resource makes.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        #endregion

        #region constructor/finalizer

        public JoinResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility; 
        }

        #endregion

        #region invoke methods

        /// <summary>
        /// Join the interaction passively and cause the interaction to be silently recorded. Idle interactions do not support join; listen or alert interactions first before calling join.
        /// POST /icws/{sessionId}/interactions/{interactionId}/join
        /// Implicit Headers: PELMEDEX-ICWS-CSRF-Token, Cookie
        /// Status Code: 200, OK: Record warning or Information notice. Notifications: joined (System) (Notification for other session).
        /// Status Code: 404, Not Found: Interaction not found
        /// Status Code: 403, Forbidden: Interaction operation not allowed or not active
        /// Status Code: 400, Bad Request: Interaction malformed or not valid
        /// </summary>
        /// <param name="requestParameters">Parameters for the join request.</param>

        public Task<JoinResponses> Join(JoinRequestParameters requestParameters)
        {
            // The argument check, URI building and header collection all run synchronously. These
            // failures therefore throw straight to the caller instead of coming back as a faulted
            // task.
            if(requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            var statusCode = -1;
            try
            {
                // Created before the call and captured by the continuation, which fills it once
                // the reply arrives.
                var responses = new JoinResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var webServiceHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // Join sends no request body, so null is passed where the other interaction calls
                // send serialized JSON.
                var task = _WebServiceUtility.CallAsync(uri, "POST", null, webServiceHeaderParameters);
                // ExecuteSynchronously lets the continuation run on the thread that completed the
                // call when possible. TaskScheduler.Default keeps it off any UI or custom
                // scheduler that was current when Join ran. CancellationToken.None means the
                // continuation itself cannot be canceled.
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // Throwing the AggregateException makes the returned task fault, with the
                        // original transport errors wrapped one level deeper.
                        throw (t.Exception != null)
                            ? t.Exception
                            : new Exception("Unable to execute web service call");
                    }
                    // The response is disposed when this block ends, so its body and headers must
                    // be read inside it. If the call task was canceled, reading Result throws
                    // here.
                    using(var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only the listed error codes have their body read. A 200 or any other
                        // code returns with just StatusCode set.
                        switch(statusCode)
                        {
                            case 404:
                            {
                                // If the body is null, the case breaks out and the same responses
                                // object is returned with Response404 left null. Each case below
                                // follows this pattern.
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
                                // The header is read first, whether or not the body below is null.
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
                        // Reached for 200, for unlisted codes, and for listed codes whose body was
                        // null.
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
