/*
 * Posts a TransitionCampaignParametersDataContract as JSON to the dialer's transition-campaign
 * endpoint under the current session and wraps the reply in a TransitionCampaignResponses.
 * TransitionCampaignRequestParameters builds the request path, CSRF token header and cookie header
 * from session parameters of the IWebServiceUtility passed to the constructor. After CallAsync
 * completes, a continuation records the status and parses an ErrorDataContract for 400, 401, 403,
 * 410 and 500 replies. A 202 carries only its status. Callers react by passing handlers to the
 * Perform methods, which filter on StatusCode.
 */
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Dialer.Dialer
{
    #region TransitionCampaignResource
    /// <summary>
    /// Keeps only the utility reference. All per-call data lives in the parameter objects and the
    /// returned responses.
    /// </summary>
    public class TransitionCampaignResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public TransitionCampaignResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// One instance per call, filled by the continuation in TransitionCampaign. At most one
        /// error property is non-null.
        /// </summary>
        public class TransitionCampaignResponses
        {
            /// <summary>
            /// Assigned only for a 401 reply, from the WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

    		/// <summary>
    		/// Matches 202 only. The handler has no argument because no body is parsed for this
    		/// status.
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
            /// Null unless the status was 400 and the body read back as non-null.
            /// PerformIfResponseIs400 passes it through as is.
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

            /// <summary>
            /// Filled only when the reply was 410 and its body was not null.
            /// </summary>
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
            /// The range is inclusive of 200 and exclusive of 300, so 299 is a success and 300 is
            /// not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

    		/// <summary>
    		/// Independent of the specific PerformIf methods, so a 202 fires both this and
    		/// PerformIfResponseIs202.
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
    		/// Receives every non-2xx code, so for a 500 both this and PerformIfResponseIs500 run.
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
    		/// Only statuses without a PerformIf method in this class reach the handler, for
    		/// example 200, 204 or 404.
    		/// </summary>
    		public void PerformDefault(Action<HttpStatusCode> handler)
    		{
                if (handler == null)
                {
                    return;
                }

                // This list must stay in step with the PerformIf methods above, or a code would
                // reach both its own handler and the default one.
                if ( StatusCode == HttpStatusCode.Accepted || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Set from the reply before any body is read.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null argument and ArgumentException for a missing
        /// sessionId directly, before CallAsync. Only failures of the call itself appear as a
        /// faulted task.
        /// </summary>
        public Task<TransitionCampaignResponses> TransitionCampaign(TransitionCampaignRequestParameters requestParameters, TransitionCampaignParametersDataContract request)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }
            var statusCode = -1;

            // perform the API call
            try
            {
                // The continuation closes over this instance and returns it.
                var responses = new TransitionCampaignResponses();
                

                Uri uri = requestParameters.GetUri( _WebServiceUtility );
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters( _WebServiceUtility );

                
    
                // Headers come from GetHeaderParameters and may be empty if the session holds
                // neither value.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
    
    
    
                // Scheduled with no cancellation token, so the continuation runs for faulted,
                // canceled and successful calls alike, inline on the completing thread where
                // possible.
                return response.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrows the call's exception so the returned task faults. The fallback
                        // message applies only when Exception is null.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
    
                    // The reply is disposed when this block ends, after its status, header and
                    // body have been copied out.
                    using (var resp = t.Result)
                    {
                        responses.StatusCode = resp.StatusCode;
                        statusCode = (int)resp.StatusCode;
    
                        // 202 and other unlisted codes have no case here, so they go to the last
                        // return with only StatusCode set.
                        switch ((int)resp.StatusCode)
                        {
    
                            case 400:
                                var content400 = resp.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    var o400 = ErrorDataContract.CreateFromJson(content400);
                                    responses.Response400 = o400;
                                    return responses;
                                }
                                break;
    
    
                            case 403:
                                var content403 = resp.ReadResponseAsString();
                                if (content403 != null)
                                {
                                    var o403 = ErrorDataContract.CreateFromJson(content403);
                                    responses.Response403 = o403;
                                    return responses;
                                }
                                break;
    
    
                            case 401:
    
                                // Read ahead of the body so the header is kept even if the body is
                                // null.
                                responses.WWW_Authenticate = resp.GetHeader("WWW-Authenticate");
    
                                // A null body breaks out of the switch, leaving Response401 null
                                // while WWW_Authenticate and StatusCode are set.
                                var content401 = resp.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var o401 = ErrorDataContract.CreateFromJson(content401);
                                    responses.Response401 = o401;
                                    return responses;
                                }
                                break;
    
    
                            case 410:
                                var content410 = resp.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var o410 = ErrorDataContract.CreateFromJson(content410);
                                    responses.Response410 = o410;
                                    return responses;
                                }
                                break;
    
    
                            case 500:
                                var content500 = resp.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var o500 = ErrorDataContract.CreateFromJson(content500);
                                    responses.Response500 = o500;
                                    return responses;
                                }
                                break;
    
    
                        }
    
                        // Common exit for unlisted statuses and for null bodies.
                        return responses;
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

        #region TransitionCampaignRequestParameters
        /// <summary>
        /// Has no fields; the URL and headers are derived entirely from session parameters at call
        /// time.
        /// </summary>
        public class TransitionCampaignRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // For example, sessionId "s1" gives "/icws/s1/dialer/transition-campaign".
                // Reserved characters in the id are percent-escaped.
                string _RESOURCE = "/icws/{0}/dialer/transition-campaign";
                string _RESOURCE_PATH = 
                    String.Format(
                        CultureInfo.InvariantCulture,
                        _RESOURCE,
                        Uri.EscapeDataString(
                        ( webServiceUtility.GetSessionParameter( "sessionId" ) as string ) ?? string.Empty ) );

                // A missing or non-string sessionId was formatted as an empty segment above. This
                // check rejects it with ArgumentException before the URI is built.
                if ( ( webServiceUtility.GetSessionParameter("sessionId") as string ) == null )
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }


                return webServiceUtility.CreateUri(_RESOURCE_PATH, GetQueryString());
            }

            /// <summary>
            /// This endpoint has no query parameters.
            /// </summary>
            private string GetQueryString()
            {

                return string.Empty;
            }

            /// <summary>
            /// Only string-valued session entries become headers. Missing ones are omitted, never
            /// sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<string, object>();

                var _PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (_PELMEDEX_ICWS_CSRF_Token != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = _PELMEDEX_ICWS_CSRF_Token;
                }
                var _Cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (_Cookie != null)
                {
                    headerParams["Cookie"] = _Cookie;
                }
    


                return headerParams;
            }
        }
        #endregion

    }
    #endregion
}
