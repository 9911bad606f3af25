/*
 * Sends the stop request for station audio playback of a recording interaction and wraps the HTTP
 * result in a typed response object. StopStationAudioPlayback asks the nested request-parameter
 * class for the URI and headers, which it builds from session values held by the shared
 * IWebServiceUtility, then issues a POST with no body. A continuation records the status code and
 * returns the response holder. For 400, 401, 403, 410 and 500 it first parses the error body into
 * an ErrorDataContract. Callers then branch on the outcome through the PerformIf/PerformOn
 * methods, each of which fires only for its own status code or range.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Recordings.Play.StationAudio
{
    /// <summary>
    /// Every call goes through the injected utility, and the instance holds no other state.
    /// </summary>
    public class StopResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="StopResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public StopResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Session and argument errors from GetUri throw synchronously from this method. Transport
        /// failures instead surface as a faulted returned task, because the HTTP result is handled
        /// inside the continuation.
        /// </summary>
        public Task<StopStationAudioPlaybackResponses> StopStationAudioPlayback(StopStationAudioPlaybackRequestParameters requestParameters)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); } // null-check requestParameters

            var statusCode = -1;
            try
            {
                var item = new StopStationAudioPlaybackResponses();

                // GetUri runs before any request is sent, so a missing sessionId or
                // PlaybackInteractionId stops the call with ArgumentException before anything
                // reaches the network.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is null; the stop is expressed entirely by the URI path.
                var response = _WebServiceUtility.CallAsync(uri, "POST", null, headerParameters);
                // ExecuteSynchronously with TaskScheduler.Default lets the continuation run on the
                // thread that completed the call when possible, and keeps it off any captured
                // synchronization context. CancellationToken.None means the continuation cannot be
                // cancelled on its own.
                return response.ContinueWith(t =>
                {
                    // A failed call is rethrown, so the returned task faults with the original
                    // error wrapped in an AggregateException instead of yielding a response object
                    // that has no status.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    // The response is disposed once the status, header and any error body are
                    // read. The returned item holds only those values and parsed contracts, not
                    // the response itself.
                    using (webServiceResponse)
                    {
                        // The status code is stored for every outcome, including codes the switch
                        // does not handle, such as 204 or 404. The Perform methods later test this
                        // value.
                        item.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // For each handled error code the body is parsed as an
                            // ErrorDataContract. If the body reads as null, the case breaks out
                            // and the item is returned with its status set but its error property
                            // left null.
                            case 403:
                                {
                                    var content403 = webServiceResponse.ReadResponseAsString();
                                    if (content403 != null)
                                    {
                                        var value = ErrorDataContract.CreateFromJson(content403);
                                        item.Response403 = value;

                                        return item;
                                    }
                                    break;
                                }
                            case 400:
                                {
                                    var content400 = webServiceResponse.ReadResponseAsString();
                                    if (content400 != null)
                                    {
                                        var value = ErrorDataContract.CreateFromJson(content400);
                                        item.Response400 = value;

                                        return item;
                                    }
                                    break;
                                }
                            case 401:
                                {
                                    // The WWW-Authenticate header is captured before the body is
                                    // read, so it is kept even when the 401 body is null.
                                    item.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                    var content401 = webServiceResponse.ReadResponseAsString();
                                    if (content401 != null)
                                    {
                                        var value = ErrorDataContract.CreateFromJson(content401);
                                        item.Response401 = value;

                                        return item;
                                    }
                                    break;
                                }
                            case 410:
                                {
                                    var content410 = webServiceResponse.ReadResponseAsString();
                                    if (content410 != null)
                                    {
                                        var value = ErrorDataContract.CreateFromJson(content410);
                                        item.Response410 = value;

                                        return item;
                                    }
                                    break;
                                }
                            case 500:
                                {
                                    var content500 = webServiceResponse.ReadResponseAsString();
                                    if (content500 != null)
                                    {
                                        var value = ErrorDataContract.CreateFromJson(content500);
                                        item.Response500 = value;

                                        return item;
                                    }
                                    break;
                                }
                        }
                    }

                    // Reached for 204, for every code without a case, and for handled codes whose
                    // body was null.
                    return item;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only the interaction id comes from the caller. The session id and auth headers are read
        /// from the utility at call time, so the same parameters object works for whichever session
        /// is current.
        /// </summary>
        public class StopStationAudioPlaybackRequestParameters
        {
            public String PlaybackInteractionId { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be stored as a string. A missing entry and an entry of
                // another type both become null through the as-cast and raise the same
                // ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var playbackInteractionId = this.PlaybackInteractionId;
                if (playbackInteractionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'playbackInteractionId' was missing or of the wrong type.", "playbackInteractionId");
                }
                // Both path segments are escaped, so a slash in an id cannot add path levels. For
                // example, session s1 and id a/b give
                // /icws/s1/recordings/play/station-audio/stop/a%2Fb.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/recordings/play/station-audio/stop/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(playbackInteractionId));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                return "";
            }

            /// <summary>
            /// Unlike the session id, both headers are optional. Each is added only when the
            /// session holds it as a string; otherwise the request goes out without it.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var result = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_TokenParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_TokenParameter != null)
                {
                    result["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenParameter;
                }
                var cookieParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameter != null)
                {
                    result["Cookie"] = cookieParameter;
                }
                return result;
            }
        }

        /// <summary>
        /// StatusCode is publicly settable, and every Perform method reads it, so changing it
        /// changes which handlers run.
        /// </summary>
        public class StopStationAudioPlaybackResponses
        {
            /// <summary>
            /// Return associated WWW-Authenticate header value for the response.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Fires only on 204. A null handler is ignored rather than throwing, the same rule
            /// every Perform method here follows.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// This and the other error properties stay null when the matching status arrived with
            /// a null body, so handlers must accept a null argument.
            /// </summary>
            internal Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<Common.ErrorDataContract> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<Common.ErrorDataContract> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<Common.ErrorDataContract> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<Common.ErrorDataContract> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            internal Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<Common.ErrorDataContract> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            /// <summary>
            /// Counts 200 through 299 as success. A 204 therefore triggers both
            /// PerformIfResponseIs204 and PerformOnSuccessResponse.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                // 200-299
                var value = (int)statusCode;
                return value >= 200 && value < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || IsSuccessStatusCode(statusCode) == false)
                {
                    return;
                }

                handler(statusCode);
            }

            /// <summary>
            /// Every code outside 200 to 299 counts as failure, so a 403 reaches both this handler
            /// and PerformIfResponseIs403.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || IsSuccessStatusCode(statusCode))
                {
                    return;
                }

                handler(statusCode);
            }

            /// <summary>
            /// Fires only for codes without a dedicated handler. For example, 200 or 404 reach it,
            /// while 204, 400, 401, 403, 410 and 500 return early.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                var statusCode = this.StatusCode;
                if (handler == null || statusCode == global::System.Net.HttpStatusCode.NoContent || statusCode == global::System.Net.HttpStatusCode.Forbidden || statusCode == global::System.Net.HttpStatusCode.BadRequest || statusCode == global::System.Net.HttpStatusCode.Unauthorized || statusCode == global::System.Net.HttpStatusCode.Gone || statusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(statusCode);
            }

            /// <summary>
            /// The status code for this response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
