using System;
using System.Net;
using PELMEDEX.WebServices.Core;
using System.Globalization;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;


namespace PELMEDEX.ICWS.Journeymap
{
    /// <summary>
    ///  Manage location records for Journey Map. 
    /// 
    /// Permissions: Journeymap|Feature|Admin
    /// </summary>
    /// <remarks>
    /// Permissions: Journeymap|Feature|Admin
    /// </remarks>
    public class LocationResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given and not checked for null. A null here surfaces only on
        /// the first call, when GetUri dereferences it.
        /// </summary>
        public LocationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        ///  Manage location records for Journey Map.<br /> <br /> Permissions: Journeymap|Feature|Admin 
        /// </summary>
        /// <param name='requestParameters'>
        ///  Parameter class with all available method parameters 
        /// </param>
        /// <returns cref="GetLocationResponses">
        /// Operation succeeded. The location details are in the response
        /// <br />
        /// Error - Forbidden
        /// <br />
        /// Error - Invalid arguments - Bad request
        /// <br />
        /// Error - Service Unavailable
        /// <br />
        /// Error - Internal Server Error
        /// <br />
        /// Authentication is required
        /// <br />
        /// The session was not found
        /// 
        /// </returns>
        /// <example>
        ///  Get details for a specific location 
        /// </example>
        /// <remarks>
        ///  Get details for a specific location 
        /// </remarks>
        public Task<GetLocationResponses> GetLocation(GetLocationRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // This is captured by the continuation and overwritten with the real status there. The
            // -1 is never observed by callers.
            int statusCode = -1;

            try
            {
                // One container is made per call and filled in by the continuation. It is only
                // complete once the returned task finishes.
                var responses = new GetLocationResponses();

                // The URI is built before the headers, so a missing session id raises an
                // ArgumentException before any session parameter lookup for headers happens.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET sends no body, so null is passed as the content.
                var resultTask = _WebServiceUtility.CallAsync(uri, "GET", null,headers);

                // The continuation is pinned to the default scheduler and runs synchronously where
                // possible. It never resumes on the caller's synchronization context, so waiting
                // on the result from a UI thread does not deadlock on this continuation.
                return resultTask.ContinueWith(t =>
                    {
                        // On a transport failure the antecedent's AggregateException is rethrown.
                        // The returned task therefore faults with an AggregateException nested
                        // inside another one, and callers must flatten it to reach the original
                        // error.
                        if (t.IsFaulted)
                        {
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }

                        // A cancelled antecedent is not faulted, so it reaches this line. Reading
                        // Result then throws, and the returned task ends faulted rather than
                        // cancelled.
                        var response = t.Result;

                        // The response is disposed when this block ends, so every body read and
                        // header read has to happen inside it. Nothing keeps a reference to the
                        // response afterwards.
                        using (response)
                        {
                            // The status is recorded before the switch, so codes without a case
                            // still reach the caller through StatusCode and PerformDefault.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;

                            switch (statusCode)
                            {
                                case 200:
                                {
                                    // Only the 200 case parses the body as location details. Every
                                    // documented error status is parsed as an ErrorDataContract.
                                    var bodyAsString = response.ReadResponseAsString();
                                    // A null body falls through to the final return. StatusCode is
                                    // still 200 but Response200 stays null, so
                                    // PerformIfResponseIs200 then passes null to its handler.
                                    if (bodyAsString != null)
                                    {
                                        var body = EditableLocationInfoDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response200 = body;
                                        return responses;
                                    }
                                    break;
                                }
                                case 403:
                                {
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response403 = body;
                                        return responses;
                                    }
                                    break;
                                }
                                case 400:
                                {
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response400 = body;
                                        return responses;
                                    }
                                    break;
                                }
                                case 503:
                                {
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response503 = body;
                                        return responses;
                                    }
                                    break;
                                }
                                case 500:
                                {
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response500 = body;
                                        return responses;
                                    }
                                    break;
                                }
                                case 401:
                                {
                                    // The challenge header is read before the body and is kept
                                    // even when the body is null. A 401 without a body still
                                    // exposes WWW_Authenticate.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response401 = body;
                                        return responses;
                                    }
                                    break;
                                }
                                case 410:
                                {
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response410 = body;
                                        return responses;
                                    }
                                    break;
                                }
                        }

                        // This is reached for undocumented status codes and for documented ones
                        // whose body was null. In both cases only StatusCode (and for 401,
                        // WWW_Authenticate) is set.
                        return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                // The catch only rethrows and leaves the stack trace unchanged. Synchronous
                // argument errors propagate exactly as thrown.
                throw;
            }
        }

        /// <summary>
        ///  Manage location records for Journey Map. 
        /// 
        /// Permissions: Journeymap|Feature|Admin
        /// </summary>
        /// <remarks>
        /// Permissions: Journeymap|Feature|Admin
        /// </remarks>
        public class GetLocationRequestParameters
        {
            /// <remarks>
            /// ID of location that we will return
            /// </remarks>
            public string LocationId
            {
                get;
                set;
            }



            /// <summary>
            ///  Construct the URI for this request from the parameters in the object 
            /// </summary>
            /// <param name='webServiceUtility'>
            ///  The utility instance to use for parameter adjustment 
            /// </param>
            /// <returns>
            ///  The constructed URI 
            /// </returns>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the utility's session state, not from this object. A
                // missing value or one that is not a string is treated the same and raises an
                // ArgumentException.
                var pathParameterSessionid = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(pathParameterSessionid == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Despite its variable name, the location id is placed in the path, not the query
                // string. It is required, and null raises an ArgumentException. An empty string is
                // not rejected here.
                var queryParameterLocationid = LocationId;
                if(queryParameterLocationid == null)
                {
                    throw new ArgumentException("Value for required parameter 'locationId' was missing or of the wrong type.", "locationId");
                }

                // Both segments are escaped with EscapeDataString, so a slash cannot add path
                // levels. For example, location id "a/b" becomes "a%2Fb", giving
                // /icws/{session}/journeymap/location/a%2Fb.
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/location/{1}", Uri.EscapeDataString(pathParameterSessionid), Uri.EscapeDataString(queryParameterLocationid));

                return webServiceUtility.CreateUri(requestUri,GetQueryString());
            }

            /// <summary>
            ///  Constructs the query string for this call. 
            /// </summary>
            /// <returns>
            ///  The query string. 
            /// </returns>
            private string GetQueryString()
            {
                // This request has no query parameters, so the URI is built from the path alone.
                return string.Empty;
            }

            /// <summary>
            /// Each call builds a fresh dictionary, so the headers never leak between requests.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // The CSRF token and cookie are sent only when the session holds them as strings.
                // Missing ones are omitted silently, and the server then decides the outcome,
                // typically with 401 or 410.
                var requestParameterPelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (requestParameterPelmedexIcwsCsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = requestParameterPelmedexIcwsCsrfToken;
                } 
                var cookieHeaderValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieHeaderValue != null)
                {
                    headers["Cookie"] = cookieHeaderValue;
                } 
                return headers;
            }
        }

        /// <summary>
        ///  Response container class 
        /// 
        /// Based on the documented response codes for this method
        /// </summary>
        /// <remarks>
        ///  Response container class 
        /// 
        /// Based on the documented response codes for this method
        /// </remarks>
          public class GetLocationResponses
          {
            /// <summary>
            /// This is set only when a 401 is received. For every other status it stays null.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }



              /// <summary>
              /// Response bodies are internal and reachable only through the matching
              /// PerformIfResponseIs handlers, which check the status first.
              /// </summary>
              internal EditableLocationInfoDataContract Response200
              {
                get;
                set;
              }

              /// <summary>
              /// If the action completed successfully, the server returned response code 200 with the details of the specific location. This method will invoke the passed in action if the
              /// response was 200
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:
              /// <br />
              /// EditableLocationInfoDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// </param>
              public void PerformIfResponseIs200(Action<EditableLocationInfoDataContract> handler)
              {
                 // A null handler is ignored rather than rejected, so these helpers never throw on
                 // their own.
                 if(handler == null)
                 {
                    return;
                 }

                 // The handler is gated on StatusCode alone, not on whether a body was parsed. For
                 // a 200 with no body it receives null.
                 if(StatusCode != HttpStatusCode.OK)
                 {
                    return;
                 }

                 handler(Response200);
              }
              internal ErrorDataContract Response403
              {
                get;
                set;
              }

              /// <summary>
              /// Error - Forbidden. Invoke the passed in method if the response was 403
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// ErrorDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// <br />
              /// <span class="code">
              /// <pre style="white-space: pre-wrap">
              /// 
              ///                             {
              /// 
              /// 
              ///                                 "errorCode":7,
              /// 
              /// 
              ///                                 "message": "The user does not have required permissions"
              /// 
              /// 
              ///                             }
              ///                         
              /// 
              ///                                 =>locationsRead
              /// 
              /// :Permission denied.
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // This fires for 403 even if the body was missing, in which case the handler
                 // receives null.
                 if(StatusCode != HttpStatusCode.Forbidden)
                 {
                    return;
                 }

                 handler(Response403);
              }
              internal ErrorDataContract Response400
              {
                get;
                set;
              }

              /// <summary>
              /// Error - Invalid arguments - Bad request. Invoke the passed in method if the response was 400
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// ErrorDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// <br />
              /// <span class="code">
              /// <pre style="white-space: pre-wrap">
              /// 
              ///                             {
              /// 
              /// 
              ///                                 "errorCode":12,
              /// 
              /// 
              ///                                 "message": "Unexpected Arguments"
              /// 
              /// 
              ///                             }
              ///                         
              /// 
              /// â€¢ "ICWS-LOC-Invalid-LocationID"/"localized-message": "The Id of the location is invalid."
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // The handler receives null when the 400 response carried no body.
                 if(StatusCode != HttpStatusCode.BadRequest)
                 {
                    return;
                 }

                 handler(Response400);
              }
              internal ErrorDataContract Response503
              {
                get;
                set;
              }

              /// <summary>
              /// Error - Service Unavailable. Invoke the passed in method if the response was 503
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// ErrorDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// <br />
              /// <span class="code">
              /// <pre style="white-space: pre-wrap">
              /// 
              ///                             {
              /// 
              /// 
              ///                                 "errorCode":18,
              /// 
              /// 
              ///                                 "message": "Service unavailable"
              /// 
              /// 
              ///                             }
              ///                         
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs503(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // The handler receives null when the 503 response carried no body.
                 if(StatusCode != HttpStatusCode.ServiceUnavailable)
                 {
                    return;
                 }

                 handler(Response503);
              }
              internal ErrorDataContract Response500
              {
                get;
                set;
              }

              /// <summary>
              /// Error - Internal Server Error. Invoke the passed in method if the response was 500
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// ErrorDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// <br />
              /// <span class="code">
              /// <pre style="white-space: pre-wrap">
              /// 
              ///                             {
              /// 
              /// 
              ///                                 "errorCode":19,
              /// 
              /// 
              ///                                 "message": "Internal server error"
              /// 
              /// 
              ///                             }
              ///                         
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // The handler receives null when the 500 response carried no body.
                 if(StatusCode != HttpStatusCode.InternalServerError)
                 {
                    return;
                 }

                 handler(Response500);
              }
              internal ErrorDataContract Response401
              {
                get;
                set;
              }

              /// <summary>
              /// Authentication is required. Invoke the passed in method if the response was 401
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// ErrorDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// <br />
              /// <span class="code">
              /// <pre style="white-space: pre-wrap">
              /// 
              ///                             {
              /// 
              /// 
              ///                                 "errorCode":11,
              /// 
              /// 
              ///                                 "message": "Unauthorized"
              /// 
              /// 
              ///                             }
              ///                         
              /// 
              ///                                 and
              /// 
              /// 
              ///                                 WWW_Authenticate
              /// 
              /// 
              ///                                 header
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // WWW_Authenticate is filled in independently of the body, so read it here rather
                 // than relying on the error contract.
                 if(StatusCode != HttpStatusCode.Unauthorized)
                 {
                    return;
                 }

                 handler(Response401);
              }
              internal ErrorDataContract Response410
              {
                get;
                set;
              }

              /// <summary>
              /// The session was not found. Invoke the passed in method if the response was 410
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// ErrorDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// <br />
              /// <span class="code">
              /// <pre style="white-space: pre-wrap">
              /// 
              ///                             {
              /// 
              /// 
              ///                                 "errorCode":10,
              /// 
              /// 
              ///                                 "message": "Session not found: 'sessionId'."
              /// 
              /// 
              ///                             }
              ///                         
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // A 410 here means the session id in the path is no longer known to the server,
                 // and the same session cannot be reused.
                 if(StatusCode != HttpStatusCode.Gone)
                 {
                    return;
                 }

                 handler(Response410);
              }


                /// <summary>
                /// Determine if the status code is considered successful
                /// </summary>
                /// <param name="statusCode">
                /// The status Code received from the response
                /// </param>
                /// <returns>
                /// true / false
                /// </returns>
                private bool IsSuccessStatusCode(HttpStatusCode statusCode)
                {
                    // This is a numeric range check over the raw code. For example, 204 counts as
                    // success and 300 does not. Undocumented 2xx codes also count as success.
                    var val = (int) statusCode;
                    return val >= 200 && val < 300;
                }

 
                /// <summary>
                /// If the response had a status code of 2xx then the handler will be performed 
                /// </summary>
                /// <param name='handler'>
                /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
                /// <br />
                /// </param>
                public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // The handler runs synchronously on the caller's thread and at most once per
                    // call.
                    if (IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }

                
                /// <summary>
                /// If the response had a status code outside of 2xx then the handler will be performed 
                /// </summary>
                /// <param name='handler'>
                /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
                /// <br />
                /// </param>
                public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
                {
                    if (handler == null)
                    {
                        return;
                    }

                    // This covers every non-2xx status, documented or not, including 3xx.
                    if (!IsSuccessStatusCode(StatusCode))
                    {
                        handler(StatusCode);
                    }
                }
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:<br/>
              /// <br />
              /// </param>
              public void PerformDefault(Action<HttpStatusCode> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // PerformDefault fires only for statuses with no dedicated PerformIfResponseIs
                 // method. This list must match the switch cases in GetLocation, or a status would
                 // be handled twice or not at all.
                 if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.ServiceUnavailable || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                 {
                    return;
                 }

                 handler(StatusCode);
              }


            /// <summary>
            /// The setter is public, so callers can overwrite the status. All Perform helpers read
            /// it at call time, not as it was received.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
          }
    }
}
