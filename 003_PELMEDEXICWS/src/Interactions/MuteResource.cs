/*
 * Sends a POST to the mute endpoint of one interaction, carrying a serialized data contract as the
 * JSON body, and exposes the reply through a responses object keyed on status code. Mute builds
 * the escaped URI and collects the CSRF-token and Cookie headers through the nested parameters
 * class, which reads them from the web service utility's session values. After the call, a
 * continuation stores the status code. For 400, 401, 403, 404, 410 and 500 it also parses the body
 * into an error contract for that code. Callers then use the Perform methods, each of which fires
 * its handler only on a matching status.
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
    public class MuteResource:IResource
    {
        #region defined types

        /// <summary>
        /// Stores the interaction ID for the call. The session ID is looked up in the utility's
        /// session values at URI-building time.
        /// </summary>
        public class MuteRequestParameters
        {
            /// <summary>
            /// The unique ID for an interaction.
            /// The ID provided should have these characteristics: [_A-Za-z0-9]+[_.A-Za-z0-9-]*.
            /// </summary>
            public string InteractionId { get; set; }

            /// <summary>
            /// Creates the mute URI from both IDs, each passed through Uri.EscapeDataString; a
            /// session ID "x/y" would appear as "x%2Fy" in one segment. A null interaction ID, or a
            /// session value that is missing or not a string, throws ArgumentException before the
            /// request is sent.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Because of the "as string" cast, a session value of a different type is handled
                // as if it were missing.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                var interactionId = InteractionId;
                if(interactionId == null)
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                // The invariant culture keeps the formatted path unaffected by the current
                // culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/mute", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(interactionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// The list stays empty, so this request carries no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                var queryParameters = new List<string>();
                return String.Join("&", queryParameters);
            }

            /// <summary>
            /// Adds the CSRF-token and Cookie headers only when the session holds them as strings.
            /// Otherwise the header is not sent at all.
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
        /// Outcome of one mute call. StatusCode is always filled. At most one error contract is
        /// filled, the one for that code, and it remains null when the reply had no body.
        /// </summary>
        public class MuteResponses
        {
            /// <summary>
            /// Nothing is parsed from a 200 body, so the handler has no parameter.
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
            /// Hands Response404 to the handler. It is null when the 404 reply came without a body.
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
            /// Taken from the WWW-Authenticate header on a 401. The header is read before the body,
            /// so this can be set even if Response401 is null.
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
            /// Accepts 200 through 299: MultipleChoices is 300 and the bound is one less. For
            /// instance, 200 and 202 succeed, while 301 and 403 fail.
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
            /// Fires for every code outside 200–299. A 404, for example, triggers both this and
            /// PerformIfResponseIs404.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                    return;
                if(!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Handles only codes with no dedicated Perform method, for example 503. The seven
            /// listed codes return without calling the handler.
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
        /// Provides the session values, URI creation and transport that Mute relies on.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        #endregion

        #region constructor/finalizer

        /// <summary>
        /// The utility is stored as given and used on every Mute call.
        /// </summary>
        public MuteResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility; 
        }

        #endregion

        #region invoke methods

        /// <summary>
        /// Mute the microphone of the interaction. The microphone must be supported, active, and not already muted.
        /// POST /icws/{sessionId}/interactions/{interactionId}/mute
        /// Header: Content-Type:application/json
        /// Implicit Headers: PELMEDEX-ICWS-CSRF-Token, Cookie
        /// Status Code: 200, OK: Microphone is muted. Notifications: task_changed (Notification for other session)
        /// Status Code: 404, Not Found: Interaction not found
        /// Status Code: 403, Forbidden: Interaction operation not allowed or not active
        /// Status Code: 400, Bad Request: Interaction malformed or not valid
        /// </summary>
        /// <param name="requestParameters">Parameters for the mute request.</param>
        /// <param name="request">The request data contract.</param>

        public Task<MuteResponses> Mute(MuteRequestParameters requestParameters, MuteParametersDataContract request)
        {
            // Validation, URI building and header collection run synchronously, so these errors
            // are thrown to the caller directly, not through the task.
            if(requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // The contract supplies the request body, so it must be present.
            if(request == null)
                throw new ArgumentNullException("request");
            var statusCode = -1;
            try
            {
                // Captured by the continuation, which fills it once the reply arrives.
                var responses = new MuteResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var webServiceHeaderParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The serialized contract becomes the POST body, and the headers come from the
                // session values gathered above.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), webServiceHeaderParameters);
                // With ExecuteSynchronously the continuation may run inline on the thread that
                // finished the call. TaskScheduler.Default avoids any scheduler current at call
                // time, and CancellationToken.None stops the continuation from being canceled.
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted)
                    {
                        // Throwing inside the continuation faults the returned task, nesting the
                        // call's AggregateException inside a new one.
                        throw (t.Exception != null)
                            ? t.Exception
                            : new Exception("Unable to execute web service call");
                    }
                    // The response is released when this block exits, so all body and header reads
                    // belong inside it. A canceled call task throws on Result.
                    using(var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only these six codes have their body read. For 200 or any other code,
                        // just StatusCode is returned.
                        switch(statusCode)
                        {
                            case 404:
                            {
                                // A null body makes the case break, and the responses object comes
                                // back with Response404 unset. The other cases follow the same
                                // pattern.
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
                                // The header is read before the body, so it is recorded even when
                                // the body turns out null.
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
                        // Reached for 200, for codes not listed, and for listed codes whose body
                        // was null.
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
