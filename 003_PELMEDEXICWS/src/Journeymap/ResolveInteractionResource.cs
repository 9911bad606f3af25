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
    ///  Resolve a specified journey map interaction with the given tags and destinations.
    /// 
    /// Permissions: Journeymap|Feature|Admin
    /// </summary>
    /// <remarks>
    /// Permissions: Journeymap|Feature|Admin
    /// </remarks>
    public class ResolveInteractionResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// No null check is made here either. A null utility fails later, inside GetUri.
        /// </summary>
        public ResolveInteractionResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        ///  Resolve a specified journey map interaction with the given tags and destinations.<br /> <br /> Permissions: Journeymap|Feature|Admin 
        /// </summary>
        /// <param name='requestParameters'>
        ///  Parameter class with all available method parameters 
        /// </param>
        /// <param name='request'>
        ///  Class representing the skills that are modified. Only send fields that are modified. 
        /// </param>
        /// <returns cref="ResolveInteractionResponses">
        /// Modification for Journey Map interaction is complete.
        /// <br />
        /// Error - Invalid arguments - Bad request
        /// <br />
        /// Error - Forbidden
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
        ///  Resolve an interaction with a given context. In this example, the user is classifying the interaction as an outbound call, assigning the reason, and adding a comment and destinations
        /// 
        /// 
        /// iJourneyMapResolveInteraction
        /// JourneyMapResolveInteraction
        /// 
        /// 
        /// 12345
        /// callinmass
        /// destinations
        /// Hmm this one is a bit unusuals I might check it out some time
        /// 
        /// AA
        /// 12345
        /// 
        /// 
        ///  
        /// </example>
        /// <remarks>
        ///  Resolve an interaction with a given context. In this example, the user is classifying the interaction as an outbound call, assigning the reason, and adding a comment and destinations
        /// 
        /// 
        /// iJourneyMapResolveInteraction
        /// JourneyMapResolveInteraction
        /// 
        /// 
        /// 12345
        /// callinmass
        /// destinations
        /// Hmm this one is a bit unusuals I might check it out some time
        /// 
        /// AA
        /// 12345
        /// 
        /// 
        ///  
        /// </remarks>
        public Task<ResolveInteractionResponses> ResolveInteraction(ResolveInteractionRequestParameters requestParameters, ResolveInteractionDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // A null body is rejected up front. The method never sends an empty PUT.
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }
            // This is captured and overwritten by the continuation, and the -1 is never seen
            // outside.
            int statusCode = -1;

            try
            {
                // One container is made per call and is complete only when the returned task
                // finishes.
                var responses = new ResolveInteractionResponses();

                // A missing session id throws here, after the argument checks and before anything
                // is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // This is a PUT with the JSON-serialized contract as the body. The documentation
                // says to send only the fields being changed, so unset fields should not be
                // populated on the contract.
                var resultTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(),headers);

                // The continuation runs on the default scheduler with ExecuteSynchronously and
                // never posts back to the caller's synchronization context.
                return resultTask.ContinueWith(t =>
                    {
                        // The rethrown AggregateException is wrapped again by the continuation, so
                        // callers see nested AggregateExceptions.
                        if (t.IsFaulted)
                        {
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }

                        // Reading Result on a cancelled antecedent throws. The returned task then
                        // faults instead of being cancelled.
                        var response = t.Result;

                        // The response is disposed at the end of this block, so headers and body
                        // must be read inside it.
                        using (response)
                        {
                            // StatusCode is stored first, so 204 and other statuses without a case
                            // are still visible to the caller.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;

                            // There is no case for 204. A successful resolve carries no body and
                            // reaches the final return with only StatusCode set.
                            switch (statusCode)
                            {
                                case 400:
                                {
                                    // Every error case here parses an ErrorDataContract. A null
                                    // body leaves the matching ResponseXXX null while StatusCode
                                    // still says 400.
                                    var bodyAsString = response.ReadResponseAsString();
                                    if (bodyAsString != null)
                                    {
                                        var body = ErrorDataContract.CreateFromJson(bodyAsString);
                                        
                                        responses.Response400 = body;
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
                                    // The 401 challenge header is captured before the body and
                                    // survives even when the body is null.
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

                        // This is reached on success (204), for undocumented codes, and for
                        // documented errors without a body.
                        return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

            }
            catch (Exception)
            {
                // This only rethrows, so synchronous argument and serialization errors keep their
                // original stack.
                throw;
            }
        }

        /// <summary>
        ///  Resolve a specified journey map interaction with the given tags and destinations.
        /// 
        /// Permissions: Journeymap|Feature|Admin
        /// </summary>
        /// <remarks>
        /// Permissions: Journeymap|Feature|Admin
        /// </remarks>
        public class ResolveInteractionRequestParameters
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
                // The session id is taken from the utility's session state. It must be a string,
                // or an ArgumentException is thrown.
                var pathParameterSessionid = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(pathParameterSessionid == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }


                // The interaction to resolve is identified only by the PUT body. The path carries
                // just the escaped session id, for example
                // /icws/{session}/journeymap/resolve-interaction.
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/resolve-interaction", Uri.EscapeDataString(pathParameterSessionid));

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
                // No query parameters exist for this call.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                // The CSRF token and cookie are added only when present as strings. Absent ones
                // are dropped without error.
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
          public class ResolveInteractionResponses
          {
            /// <summary>
            /// This is null unless a 401 was received.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }



              /// <summary>
              /// If the status code returned is 204 then this action is performed
              /// </summary>
              /// <param name='handler'>
              /// This is typically a lambda expression that is only invoked when the response is 204
              /// </param>
              public void PerformIfResponseIs204(Action handler)
              {
                 // A null handler is ignored.
                 if(handler == null)
                 {
                    return;
                 }

                 // 204 is the only success status with a dedicated helper. Other 2xx codes reach
                 // only PerformOnSuccessResponse and PerformDefault.
                 if(StatusCode != HttpStatusCode.NoContent)
                 {
                    return;
                 }

                 // The handler takes no arguments because a 204 carries no body to pass on.
                 handler();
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
              ///                                 "errorCode":0,
              /// 
              /// 
              ///                                 "message": "Unexpected Arguments"
              /// 
              /// 
              ///                             }
              ///                         
              /// 
              /// â€¢
              /// 
              /// 
              ///                                 Unsupported
              /// 
              /// 
              ///                                 must have at least a support reason code, outbound direction, assigned to the agent, or a null value to unresolve
              /// 
              /// 
              ///                                 support reason code must be valid
              /// 
              /// 
              ///                                 outbound direction must only be applied to outgoing calls
              /// 
              /// 
              ///                                 interaction directions A and I are unsupported
              /// 
              /// 
              ///                                 may only update completed interactions
              /// 
              /// 
              ///                                 may only update an interaction assigned to the current user
              /// 
              /// 
              ///                                 destination tags must only be contained in the end destination for the support reason code
              /// 
              /// 
              ///                                 each destination tag must only be applied once for any end destination
              /// 
              /// 
              ///                                 destination tags must only be specified if you are applying an end destination support reason code
              /// 
              /// 
              ///                                 must have sessionId and userId
              /// 
              /// 
              ///                                 could not update the interaction
              /// 
              /// 
              ///                                 Comment exceeds the supported limitation of 255 characters.
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // The handler gets null when the 400 response had no body. The server uses 400
                 // for many distinct validation failures, so inspect the contract, not just the
                 // status.
                 if(StatusCode != HttpStatusCode.BadRequest)
                 {
                    return;
                 }

                 handler(Response400);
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
              ///                                 "errorCode":6,
              /// 
              /// 
              ///                                 "message": "The user does not have required permissions"
              /// 
              /// 
              ///                             }
              ///                         
              /// 
              ///                                 =>journemapDestinationsRead
              /// 
              /// :Permission denied.
              /// 
              /// •
              /// 
              /// 
              ///                                 Permission denied
              /// 
              /// 
              /// for reading the interaction
              /// 
              /// 
              /// execute
              /// 
              /// 
              /// even with appropriate permissions, non-admin users can only complete their own interactions
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // Per the server's documentation, a 403 can mean missing permissions or a
                 // non-admin user resolving another user's interaction.
                 if(StatusCode != HttpStatusCode.Forbidden)
                 {
                    return;
                 }

                 handler(Response403);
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
              ///                                 "errorCode":17,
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

                 // The handler receives null when the 503 response had no body.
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
              ///                                 "errorCode":24,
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

                 // The handler receives null when the 500 response had no body.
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
              ///                                 "errorCode":16,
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

                 // Read WWW_Authenticate for the challenge, because it is set even without a body.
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
              ///                                 "errorCode":15,
              /// 
              /// 
              ///                                 "message": "Session not found: 'sessionId'."
              /// 
              /// 
              ///                             }
              ///                         
              /// 
              /// •
              /// 
              /// 
              ///                                 Interaction not found.
              /// </pre>
              /// </span>
              /// </param>
              public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
              {
                 if(handler == null)
                 {
                    return;
                 }

                 // For this call a 410 covers both an unknown session and an unknown interaction,
                 // so the body must be checked to tell them apart.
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
                    // This checks the range 200 to 299 inclusive, so 204 is a success and 300 is
                    // not.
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

                    // The handler is invoked synchronously, at most once.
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

                    // This fires for any status outside 2xx, including undocumented ones.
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

                 // This list must stay in step with the switch in ResolveInteraction plus the 204
                 // helper. Any status listed here is never passed to the default handler.
                 if(StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.ServiceUnavailable || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                 {
                    return;
                 }

                 handler(StatusCode);
              }


            /// <summary>
            /// The setter is public, and every helper reads the current value rather than the
            /// received one.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
          }
    }
}
