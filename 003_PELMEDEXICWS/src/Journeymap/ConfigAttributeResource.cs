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
    ///  Get currently configured config attributes.
    /// 
    ///  Permissions: None
    /// </summary>
    /// <remarks>
    ///  Permissions: None
    /// </remarks>
    public class ConfigAttributeResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is not null-checked. A null fails later, inside GetUri.
        /// </summary>
        public ConfigAttributeResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        ///  Get currently configured config attributes.<br />  <br />  Permissions: None 
        /// </summary>
        /// <param name='requestParameters'>
        ///  Parameter class with all available method parameters 
        /// </param>
        /// <returns cref="GetConfigAttributeResponses">
        /// Operation succeeded. Configuration details are in the response.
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
        ///  Reads the currently configured config attributes. 
        /// </example>
        /// <remarks>
        ///  Reads the currently configured config attributes. 
        /// </remarks>
        public Task<GetConfigAttributeResponses> GetConfigAttribute(GetConfigAttributeRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // This is captured by the continuation and overwritten there. The -1 never escapes.
            int statusCode = -1;

            try
            {
                // A fresh container is made per call and is filled only when the task completes.
                var responses = new GetConfigAttributeResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET carries no body.
                var resultTask = _WebServiceUtility.CallAsync(uri, "GET", null,headers);

                // The continuation stays on the default scheduler, avoiding a resume on the
                // caller's synchronization context.
                return resultTask.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // Transport failures come back as an AggregateException nested inside
                            // the continuation's own AggregateException.
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }

                        // A cancelled antecedent makes Result throw, so the returned task faults
                        // rather than being cancelled.
                        var response = t.Result;

                        // Disposing the response ends access to it. Every read must stay inside
                        // this block.
                        using (response)
                        {
                            // StatusCode is recorded before dispatch, so unexpected statuses still
                            // reach PerformDefault.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;

                            switch (statusCode)
                            {
                                case 200:
                                {
                                    var bodyAsString = response.ReadResponseAsString();
                                    // When a 200 has no body, Response200 stays null and the 200
                                    // handler receives null.
                                    if (bodyAsString != null)
                                    {
                                        // Only 200 is parsed into the configuration attribute
                                        // contract. Every error status uses ErrorDataContract.
                                        var body = ConfigurationAttributeTypesDataContract.CreateFromJson(bodyAsString);
                                        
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
                                    // The header is read before the body, so it is kept when the
                                    // 401 has no body.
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

                        // This is reached for undocumented codes and for documented statuses whose
                        // body was null.
                        return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                // This only rethrows and preserves the original stack.
                throw;
            }
        }

        /// <summary>
        ///  Get currently configured config attributes.
        /// 
        ///  Permissions: None
        /// </summary>
        /// <remarks>
        ///  Permissions: None
        /// </remarks>
        public class GetConfigAttributeRequestParameters
        {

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
                // The session id from the utility is the only input to this request. A missing
                // value or one that is not a string is rejected.
                var pathParameterSessionid = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(pathParameterSessionid == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }


                // The path holds just the escaped session id, for example
                // /icws/{session}/journeymap/config-attribute.
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/config-attribute", Uri.EscapeDataString(pathParameterSessionid));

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
                // This call defines no query parameters.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // The CSRF token and cookie are sent only when stored as strings. Missing ones are
                // omitted silently.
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
          public class GetConfigAttributeResponses
          {
            /// <summary>
            /// This is populated only for a 401.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }



              /// <summary>
              /// It is exposed only through PerformIfResponseIs200, which checks the status first.
              /// </summary>
              internal ConfigurationAttributeTypesDataContract Response200
              {
                get;
                set;
              }

              /// <summary>
              /// If the action completed successfully, the server returned response code 200 with the details of the config attributes in use. This method will invoke the passed in action if the
              /// response was 200
              /// </summary>
              /// <param name='handler'>
              /// The action that takes the response details and processes them. The action takes the following parameters:
              /// <br />
              /// ConfigurationAttributeTypesDataContract - If the response content is in JSON format, you will get a .Net Class representing the JSON That was returned
              /// </param>
              public void PerformIfResponseIs200(Action<ConfigurationAttributeTypesDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // The check is on status alone. A bodiless 200 passes null to the handler.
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

                 // The handler receives null if the 403 response had no body.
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

                 // The handler receives null if the 400 response had no body.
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

                 // The handler receives null if the 503 response had no body.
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

                 // The handler receives null if the 500 response had no body.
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

                 // The challenge is available via WWW_Authenticate even when the error body is
                 // null.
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

                 // A 410 means the session id is unknown to the server. Retrying with the same
                 // session will not help.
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
                    // This is a numeric check for 200 to 299. For example, 201 is a success and
                    // 304 is not.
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

                    // The handler runs synchronously on the caller's thread, at most once.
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

                    // This fires for every non-2xx status, including ones with dedicated handlers.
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

                 // This must list exactly the statuses handled in GetConfigAttribute's switch.
                 // Only the remaining codes reach the default handler.
                 if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.ServiceUnavailable || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                 {
                    return;
                 }

                 handler(StatusCode);
              }


            /// <summary>
            /// The setter is public, and the helpers read whatever value is current when they are
            /// invoked.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
          }
    }
}
