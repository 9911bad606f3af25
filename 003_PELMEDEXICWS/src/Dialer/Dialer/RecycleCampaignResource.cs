/*
 * Sends a POST to the dialer's recycle-campaign endpoint for the current session and reports the
 * HTTP outcome as a RecycleCampaignResponses object. RecycleCampaign gets the URI and headers from
 * RecycleCampaignRequestParameters. That class reads the sessionId, CSRF token and cookie from the
 * shared IWebServiceUtility. RecycleCampaign then serializes the request contract as the JSON body
 * and calls CallAsync. A continuation stores the status and, for 400, 401, 403, 410 and 500,
 * parses the body into an ErrorDataContract. A 202 success carries no parsed body and is reported
 * through StatusCode alone.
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
    #region RecycleCampaignResource
    /// <summary>
    /// Holds nothing but the IWebServiceUtility it wraps, and every call reads session values
    /// afresh from it.
    /// </summary>
    public class RecycleCampaignResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public RecycleCampaignResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }


        /// <summary>
        /// Has no success-body property. After a call, only StatusCode, WWW_Authenticate on a 401,
        /// and at most one error property hold data.
        /// </summary>
        public class RecycleCampaignResponses
        {
            public string WWW_Authenticate { get; internal set; }

    		/// <summary>
    		/// Runs its parameterless handler only when StatusCode is 202. A 200 or 204 reply does
    		/// not trigger it.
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
            /// Set only when the reply was 400 and its body read back as non-null. Otherwise the
            /// handler below receives null.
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

            /// <summary>
            /// For a 401, the handler gets the parsed error. The challenge header is read
            /// separately, from WWW_Authenticate.
            /// </summary>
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
            /// Any code from 200 to 299 counts as success: 202 and 200 do, 302 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return code >= 200 && code < 300;
            }

    		/// <summary>
    		/// Runs alongside any PerformIfResponseIs202 handler, so a 202 reply triggers both.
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
    		/// Covers everything outside the 2xx range, including codes that also have their own
    		/// PerformIf method.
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
    		/// Reaches the handler only for statuses without a dedicated PerformIf method. This
    		/// class has no 200 method, so a 200 reply ends up here, as does a 404.
    		/// </summary>
    		public void PerformDefault(Action<HttpStatusCode> handler)
    		{
                if (handler == null)
                {
                    return;
                }

                // The six codes listed are exactly those with PerformIf methods in this class.
                if ( StatusCode == HttpStatusCode.Accepted || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError )
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Written in the continuation before any body is read, so the Perform methods see the
            /// reply's actual code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Argument checks, URI building and header lookup all run synchronously, so null arguments
        /// or a missing sessionId throw from this method. Only failures of the call itself surface
        /// through the returned task.
        /// </summary>
        public Task<RecycleCampaignResponses> RecycleCampaign(RecycleCampaignRequestParameters requestParameters, RecycleCampaignParametersDataContract request)
        {
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }
            if (request == null) { throw new ArgumentNullException("request"); }
            var statusCode = -1;

            // perform the API call
            try
            {
                // Captured by the continuation, which fills and returns this same instance.
                var responses = new RecycleCampaignResponses();
                

                Uri uri = requestParameters.GetUri( _WebServiceUtility );
                IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters( _WebServiceUtility );

                
    
                // The request contract goes out as a JSON body on a POST.
                var response = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);
    
    
    
                // With no cancellation token and ExecuteSynchronously, the continuation runs on
                // the thread that completes CallAsync, whatever the outcome.
                return response.ContinueWith(t =>
                {
                    // Turns a faulted call into a faulted returned task. A canceled call passes
                    // this test, but the task faults too when t.Result is read.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
    
                    // The reply is disposed when this block ends; callers only ever see the values
                    // copied into responses.
                    using (var resp = t.Result)
                    {
                        responses.StatusCode = resp.StatusCode;
                        statusCode = (int)resp.StatusCode;
    
                        // 202 has no case here, so it falls straight through to the final return
                        // with no body parsed.
                        switch ((int)resp.StatusCode)
                        {
    
                            case 400:
                                // When this returns null, the case breaks without setting
                                // Response400. The method still returns responses with StatusCode
                                // 400.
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
    
                                // Captured before the body is read so the challenge survives even
                                // when the 401 body is null.
                                responses.WWW_Authenticate = resp.GetHeader("WWW-Authenticate");
    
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
    
                        // Shared exit for unlisted statuses and for listed ones whose body was
                        // null.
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

        #region RecycleCampaignRequestParameters
        /// <summary>
        /// Builds the endpoint URL and headers from session values; the request has no path or
        /// query fields of its own.
        /// </summary>
        public class RecycleCampaignRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // For example, sessionId "x/y" is escaped to "x%2Fy", giving
                // "/icws/x%2Fy/dialer/recycle-campaign".
                string _RESOURCE = "/icws/{0}/dialer/recycle-campaign";
                string _RESOURCE_PATH = 
                    String.Format(
                        CultureInfo.InvariantCulture,
                        _RESOURCE,
                        Uri.EscapeDataString(
                        ( webServiceUtility.GetSessionParameter( "sessionId" ) as string ) ?? string.Empty ) );

                // A missing or non-string sessionId was formatted as an empty segment above. This
                // check throws ArgumentException before that path is used.
                if ( ( webServiceUtility.GetSessionParameter("sessionId") as string ) == null )
                {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }


                // The query string is always empty for this endpoint.
                return webServiceUtility.CreateUri(_RESOURCE_PATH, GetQueryString());
            }

            private string GetQueryString()
            {

                return string.Empty;
            }

            /// <summary>
            /// Returns a fresh dictionary on each call. It holds the CSRF token and Cookie entries
            /// that exist as strings in the session, and absent values are omitted.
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
