/*
 * Posts to the session's dialer transfer-to-attendant-profile endpoint and wraps the reply in
 * TransferToAttendantProfileResponses. The nested parameters class turns session values from the
 * shared IWebServiceUtility into the URI and headers. TransferToAttendantProfile sends the
 * JSON-serialized contract, and a continuation copies the status and any error body into the
 * result. A 200 reply's body is never read, so success is signalled only by StatusCode.
 */
namespace PELMEDEX.ICWS.Dialer.Dialer
{
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading.Tasks;

    using PELMEDEX.WebServices.Core;
    using PELMEDEX.ICWS.Common;

    public class TransferToAttendantProfileResource
        :
        IResource
    {
        #region Private Instance Fields
        /// <summary>
        /// The same utility instance supplies session values and sends the call. It is stored
        /// without a null check.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        #endregion

        #region Public Instance Constructors
        public TransferToAttendantProfileResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        #endregion

        #region Public Instance Controller Methods
        /// <summary>
        /// Nulls and any failure while building or starting the request throw directly to the
        /// caller. Call, read and parse failures fault the returned task. A completed task's result
        /// always carries the reply's StatusCode.
        /// </summary>
        public Task<TransferToAttendantProfileResponses> TransferToAttendantProfile(TransferToAttendantProfileRequestParameters requestParameters, TransferToAttendantProfileParametersDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {
                var responses = new TransferToAttendantProfileResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GetUri and GetHeaderParameters run before the body is serialized and sent, so a
                // missing session id stops the request before anything goes out.
                var task = _WebServiceUtility.CallAsync(
                    uri,
                    "POST",
                    request.SerializeToJson(),
                    headerParams
                );

                // The continuation has no cancellation token of its own, may run inline on the
                // completing thread, and is kept on the default scheduler rather than any custom
                // one current here.
                return task.ContinueWith(
                    t => {
                        if (t.IsFaulted)
                        {
                            // The call's AggregateException becomes the error of the returned
                            // task. A generic exception stands in only when that property is null.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        var response = t.Result;

                        // The response is disposed on every path out of the switch. Only copied
                        // values are kept in the result.
                        using (response)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int)response.StatusCode;
                            // Error bodies are parsed only for 400, 401, 403, 410 and 500. A 200
                            // or an unlisted code such as 404 goes straight to the final return
                            // with no Response property set.
                            switch (statusCode)
                            {
                                case 400:
                                {
                                    var responseString = response.ReadResponseAsString();
                                    // If the body is null, the case breaks and the result is still
                                    // returned with Response400 null. The 400 handler must
                                    // therefore accept null.
                                    if (responseString != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(responseString);
                                        
                                        responses.Response400 = deserialized;
                                        
                                        return responses;
                                    }
                                    break;
                                }
                                case 403:
                                {
                                    var responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(responseString);
                                        
                                        responses.Response403 = deserialized;
                                        
                                        return responses;
                                    }
                                    break;
                                }
                                case 401:
                                {
                                    // Read before the body so that it is kept even when the 401
                                    // body is null.
                                    var headerValue = response.GetHeader("WWW-Authenticate");
                                    
                                    responses.WWW_Authenticate = headerValue;
                                    
                                    var responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(responseString);
                                        
                                        responses.Response401 = deserialized;
                                        
                                        return responses;
                                    }
                                    break;
                                }
                                case 410:
                                {
                                    var responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(responseString);
                                        
                                        responses.Response410 = deserialized;
                                        
                                        return responses;
                                    }
                                    break;
                                }
                                case 500:
                                {
                                    var responseString = response.ReadResponseAsString();
                                    if (responseString != null)
                                    {
                                        var deserialized = ErrorDataContract.CreateFromJson(responseString);
                                        
                                        responses.Response500 = deserialized;
                                        
                                        return responses;
                                    }
                                    break;
                                }
                            }

                            // Shared exit for unlisted statuses and for listed ones with a null
                            // body.
                            return responses;
                        }
                    }, 
                    global::System.Threading.CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously, 
                    TaskScheduler.Default
                );
            }
            catch(Exception)
            {
                // The plain rethrow keeps the original stack trace. It also means setup errors
                // never show up as a faulted task.
                throw;
            }
        }

        public class TransferToAttendantProfileRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // Both a missing value and a non-string value turn into null here and raise the
                // same ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Percent-encoding keeps the id one segment: 'a/b' gives
                // '/icws/a%2Fb/dialer/transfer-to-attendant-profile'. The invariant culture keeps
                // the formatting the same on every thread.
                var path = string.Format(
                    CultureInfo.InvariantCulture,
                    "/icws/{0}/dialer/transfer-to-attendant-profile",
                    Uri.EscapeDataString(sessionId)
                );
                
                return webServiceUtility.CreateUri(
                    path,
                    GetQueryString()
                );
            }

            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Adds the CSRF token and the cookie only when each is a non-null string in the
            /// session. Missing ones are omitted rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<string, object>();
                var headerValue = null as string;

                // Header parameter "PELMEDEX-ICWS-CSRF-Token"
                headerValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerValue != null)
                {
                    // Header parameter name with hyphens ('-') is allowed.
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = headerValue;
                }

                // Header parameter "Cookie"
                headerValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (headerValue != null)
                {
                    // Header parameter name with hyphens ('-') is allowed.
                    headerParams["Cookie"] = headerValue;
                }
                return headerParams;
            }
        }

        /// <summary>
        /// Holds one call's result. StatusCode is always set by the continuation, and at most the
        /// Response property for that status is filled.
        /// </summary>
        public class TransferToAttendantProfileResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Parameterless because no 200 body is parsed. It runs only when StatusCode is exactly
            /// OK, and a null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(
                Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler();
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(
                Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                // Response400 is null when the 400 reply carried no body.
                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(
                Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(Response403);
            }

            internal ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(
                Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(
                Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(
                Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }

            /// <summary>
            /// Success means 200 through 299. For example, 204 is a success and 304 is not, and the
            /// default value 0 counts as failure.
            /// </summary>
            bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int x = (int)statusCode;
                return x >= 200 && x < 300;
            }

            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler)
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

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // The complement of PerformOnSuccessResponse, so for any StatusCode exactly one of
                // the two would run a non-null handler.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Returns early for the six statuses that have dedicated Perform methods. Others,
                // such as 202 or 404, reach the handler.
                if ((
                    StatusCode == global::System.Net.HttpStatusCode.OK || 
                    StatusCode == global::System.Net.HttpStatusCode.BadRequest || 
                    StatusCode == global::System.Net.HttpStatusCode.Forbidden || 
                    StatusCode == global::System.Net.HttpStatusCode.Unauthorized || 
                    StatusCode == global::System.Net.HttpStatusCode.Gone || 
                    StatusCode == global::System.Net.HttpStatusCode.InternalServerError))
                {
                    return;
                }
                handler(StatusCode);
            }
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
