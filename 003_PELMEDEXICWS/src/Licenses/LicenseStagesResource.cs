/*
 * Sends a license-stage operations request as JSON by POST to the current session's license-stages
 * endpoint and turns the reply into a typed response object. AcquireLicenseStageList asks the
 * nested parameters class for the URI and headers. Both are built from values held in the shared
 * IWebServiceUtility session: the session id, the CSRF token and the cookie. It then hands the
 * request to CallAsync and parses the body in a continuation according to the HTTP status. The
 * result records the status code and at most one parsed body, and callers inspect it through the
 * Perform methods, which pick a handler by StatusCode. The session id must already be stored in
 * the utility, or building the URI throws before anything is sent.
 */
using System;
using System.Net;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;
using PELMEDEX.WebServices.Core;
using Common = PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Licenses
{
    /// <summary>
    /// Specifies the licensing stage for a user.
    /// </summary>
    public class LicenseStagesResource : IResource
    {
        /// <summary>
        /// Used by every call this instance makes: it supplies session values, builds URIs and
        /// performs the HTTP request.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="LicenseStagesResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">The <see cref="IWebServiceUtility"/> instance to use for web service calls.</param>
        public LicenseStagesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Both arguments are checked before any network work, so a null argument throws
        /// ArgumentNullException from this method itself instead of faulting the returned task. The
        /// returned task completes with the responses object for any HTTP status; only a failed or
        /// canceled request faults it.
        /// </summary>
        public Task<AcquireLicenseStageListResponses> AcquireLicenseStageList(AcquireLicenseStageListRequestParameters requestParameters, LicenseStageOperationsDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Captured by the continuation and assigned there from the response before it is used
            // as the switch key; -1 is only its value until a response arrives.
            int statusCode = -1;

            try
            {
                // Created before the request and captured by the continuation, which fills it in
                // and returns it as the task's result.
                var responses = new AcquireLicenseStageListResponses();

                // Runs synchronously, so a missing session id throws ArgumentException from this
                // method and no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is the request contract serialized to JSON; this method returns without
                // waiting for the call to finish.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call, TaskScheduler.Default keeps it off any captured synchronization context,
                // and CancellationToken.None means it always runs once the call ends.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing here faults the returned task with the call's
                        // AggregateException nested inside another AggregateException. A canceled
                        // call is not IsFaulted, so it goes on to t.Result below, which throws and
                        // faults the returned task as well.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when the continuation leaves this block, so the
                    // status, header and body must all be read inside it.
                    using (IWebServiceResponse response = t.Result)
                    {
                        // Stored before any body is read, so the status survives even when the
                        // body is null or the code matches no case below.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Each listed code with a non-null body stores its parsed model and
                        // returns at once. A null body breaks out, and so does any unlisted code
                        // such as 404; both return the object with only StatusCode set, plus the
                        // header for 401.
                        switch (statusCode)
                        {
                                            
                            case 200:
                                                
                                var content200 = response.ReadResponseAsString();
                                if (content200 != null)
                                {
                                    // Example: a 200 reply with a JSON body leaves Response200
                                    // filled and StatusCode OK, so PerformIfResponseIs200 will
                                    // pass that model to its handler.
                                    var model200 = LicenseStageOperationResultsDataContract.CreateFromJson( content200 );
                                    responses.Response200 = model200;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 400:
                                                
                                var content400 = response.ReadResponseAsString();
                                if (content400 != null)
                                {
                                    // Every error status in this switch is parsed into the same
                                    // shared error contract; only the property that receives it
                                    // differs.
                                    var model400 = Common.ErrorDataContract.CreateFromJson( content400 );
                                    responses.Response400 = model400;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 401:
                                // This must get set BEFORE reading the response stream or
                                // else UnauthorizedAccessException will be thrown
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                
                                // The header was captured just above, so it is kept even if this
                                // body turns out to be null.
                                var content401 = response.ReadResponseAsString();
                                if (content401 != null)
                                {
                                    var model401 = Common.ErrorDataContract.CreateFromJson( content401 );
                                    responses.Response401 = model401;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 410:
                                                
                                var content410 = response.ReadResponseAsString();
                                if (content410 != null)
                                {
                                    var model410 = Common.ErrorDataContract.CreateFromJson( content410 );
                                    responses.Response410 = model410;
                                    return responses;
                                }
                                break;
                                                
                                            
                            case 500:
                                                
                                var content500 = response.ReadResponseAsString();
                                if (content500 != null)
                                {
                                    var model500 = Common.ErrorDataContract.CreateFromJson( content500 );
                                    responses.Response500 = model500;
                                    return responses;
                                }
                                break;
                                                
                            
                        }

                        // Reached for unlisted statuses and for listed ones whose body read
                        // returned null.
                        return responses;
                    }
                },
                CancellationToken.None,
                TaskContinuationOptions.ExecuteSynchronously,
                TaskScheduler.Default
                    );
            }
            catch (Exception e)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameters for the 'AcquireLicenseStageList' method.
        /// </summary>
        public class AcquireLicenseStageListRequestParameters
        {
            /// <summary>
            /// Reads the session id stored in the utility and rejects it if it is missing or not a
            /// string. The id is percent-escaped before it goes into the path, so an id such as a/b
            /// becomes a%2Fb and stays a single path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                string sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // Invariant culture keeps the formatted path independent of the machine's locale.
                string path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/licenses/license-stages", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                // This operation takes no query parameters, so CreateUri receives an empty query.
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call. The CSRF token and the cookie are copied from
            /// the session only when they are present as strings; a missing value leaves its header
            /// out instead of sending it empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();
                var pelmedex_ICWS_CSRF_TokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedex_ICWS_CSRF_TokenValue != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = pelmedex_ICWS_CSRF_TokenValue;
                }
                                
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParams["Cookie"] = cookieValue;
                }

                return headerParams;
            }
        }

        /// <summary>
        /// Responses for the 'AcquireLicenseStageList' method. Only one property in every group will contain a value.
        /// </summary>
        public class AcquireLicenseStageListResponses
        {
            
            /// <summary>
            /// Gets the value of the optional WWW-Authenticate header field.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Set only by the continuation when a 200 reply has a body; otherwise it stays null.
            /// </summary>
            internal LicenseStageOperationResultsDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly OK. The model passed in is null if
            /// the 200 reply carried no body. A null handler is ignored, as in every Perform method
            /// of this class.
            /// </summary>
            public void PerformIfResponseIs200(Action<LicenseStageOperationResultsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }
            
            /// <summary>
            /// Filled only for a 400 reply with a body; the matching Perform method hands it to the
            /// caller.
            /// </summary>
            internal Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<Common.ErrorDataContract> handler)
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
            
            /// <summary>
            /// The client did not supply valid authentication.  See http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec10.4.2 for details.
            /// </summary>
            internal Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// The client did not supply valid authentication.  See http://www.w3.org/Protocols/rfc2616/rfc2616-sec10.html#sec10.4.2 for details.
            /// </summary>
            public void PerformIfResponseIs401(Action<Common.ErrorDataContract> handler)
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
            
            internal Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<Common.ErrorDataContract> handler)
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
            
            /// <summary>
            /// Filled only for a 500 reply with a body; null for every other outcome.
            /// </summary>
            internal Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<Common.ErrorDataContract> handler)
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
            /// Indicates whether or not the response corresponds to a success status code.
            /// </summary>
            /// <param name="statusCode">The status code to check.</param>
            /// <returns>True if the status code is successful, False otherwise.</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Example: 204 gives 204, inside [200, 300), so the result is true; 401, or a
                // StatusCode of 0 that was never set, gives false.
                int code = ((int)statusCode);
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Peforms the provided action when the method responded with a success status code.
            /// </summary>
            /// <param name="handler">The action to execute.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // There is a success status code
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Peforms the provided action when the method responded with a failure status code.
            /// </summary>
            /// <param name="handler">The action to execute.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // There is NOT a success status code
                if (!IsSuccessStatusCode(StatusCode))
                {
                    // This also fires when StatusCode was never assigned, because its default
                    // value 0 lies outside the success range.
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs an action for status codes that were not handled by other methods in this class.
            /// </summary>
            /// <param name="handler">The action to execute.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // The status code was unhandled
                if (!(StatusCode == HttpStatusCode.OK
|| StatusCode == HttpStatusCode.BadRequest
|| StatusCode == HttpStatusCode.Unauthorized
|| StatusCode == HttpStatusCode.Gone
|| StatusCode == HttpStatusCode.InternalServerError))
                {
                    // Example: a 404 reply is not in the list, so the handler runs. A 204 reply
                    // also runs it, and it runs PerformOnSuccessResponse too, because only 200 is
                    // listed among the success cases.
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Gets the client-side <see cref="HttpStatusCode"/> representing the server-side HTTP status code
            /// that was returned in the response. Use this property to determine which property of this class contains the response data.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
