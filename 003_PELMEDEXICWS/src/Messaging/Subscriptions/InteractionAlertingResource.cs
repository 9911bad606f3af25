/*
 * Sends a PUT carrying a JSON-serialized alert subscription and a DELETE with no body through the
 * injected web service utility, both to a path built from the current session ID. Each public
 * operation takes a nested request-parameters object, which builds the URI from the session's
 * "sessionId" value and collects the CSRF token and cookie headers from the same session store.
 * The operation then issues the call and attaches a continuation that records the HTTP status
 * code, parses an ErrorDataContract body for the error codes it recognizes, disposes the response
 * and returns a nested responses object. Callers then dispatch on that object through its
 * PerformIf and PerformOn methods, so the order of use is: build parameters, call the operation,
 * await the task, then register handlers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Interactions;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Messaging.Subscriptions
{
    /// <summary>
    /// This class provides methods for the InteractionAlerting resource.
    /// </summary>
    public class InteractionAlertingResource : IResource
    {
        /// <summary>
        /// Both operations share this utility. The request-parameter classes read session values
        /// from it and it performs the calls; it is assigned only in the constructor.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new InteractionAlertingResource instance.
        /// </summary>
        /// <param name="webServiceUtility">The IWebServiceUtility instance that will be used to make web service calls.</param>
        public InteractionAlertingResource(IWebServiceUtility webServiceUtility)
        {
            // No null check is made here, so a null utility surfaces only when an operation first
            // uses it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Create a new alerting subscription or replace an existing one.
        /// </summary>
        /// <param name="requestParameters">Request parameters for the CreateInteractionAlertingSubscription web service invocation.</param>
        /// <param name="request">The data necessary to create the subscription.</param>
        /// <returns>A CreateInteractionAlertingSubscriptionResponses object that encapsulates the result of the web service call.</returns>
        public Task<CreateInteractionAlertingSubscriptionResponses> CreateInteractionAlertingSubscription(CreateInteractionAlertingSubscriptionRequestParameters requestParameters, AlertSubscriptionParametersDataContract request)
        {
            // The argument checks run before any task exists, so a null argument throws directly
            // from this method instead of faulting the returned task.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            if(request == null)
            {
                throw new ArgumentNullException("request");
            }
            
            // The continuation captures this variable and overwrites it with the response's
            // numeric code before the switch reads it.
            int statusCode = -1;
            
            try
            {
                // The responses object is created before the call and captured by the
                // continuation, which fills it in and returns this same instance as the task
                // result.
                var outputRecords = new CreateInteractionAlertingSubscriptionResponses();
                
                // GetUri throws ArgumentException when the session has no string "sessionId".
                // Because this runs synchronously, that exception escapes this method rather than
                // faulting the returned task, and the catch below rethrows it unchanged.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // The subscription is sent as the JSON body of a PUT to the session's
                // interaction-alerting path. The DELETE operation uses the same path, and neither
                // call carries any identifier beyond the session ID.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);

                // ExecuteSynchronously lets the continuation run on the thread that completes the
                // call where possible. The explicit TaskScheduler.Default keeps it off the current
                // scheduler, and CancellationToken.None means the continuation itself is never
                // canceled.
                return responseTask.ContinueWith((t) =>
                {
                    // A faulted call is rethrown inside the continuation, so the returned task
                    // faults with an AggregateException whose inner exception is the call's own
                    // AggregateException. Callers that unwrap once will find another
                    // AggregateException inside.
                    if(t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the call task was canceled rather than faulted, IsFaulted is false and
                    // reading Result throws, which also faults the returned task.
                    var response = t.Result;

                    // The response is disposed as soon as the switch returns. Any body text or
                    // header the caller needs has to be copied into outputRecords before leaving
                    // this block.
                    using(response)
                    {
                        // StatusCode is set before the switch so that every path, including the
                        // default branch, returns an object whose Perform methods can dispatch on
                        // it.
                        outputRecords.StatusCode = response.StatusCode;
                        
                        statusCode = (int)response.StatusCode;
                        // Only the listed error codes have their bodies read. A 204 reply falls to
                        // the default branch with every Response property null, so only
                        // PerformIfResponseIs204 and PerformOnSuccessResponse will run their
                        // handlers.
                        switch (statusCode)
                        {
                            
                            case (int)HttpStatusCode.Forbidden:
                                var content403 = response.ReadResponseAsString();
                                // A null body leaves Response403 null, and PerformIfResponseIs403
                                // then passes null to its handler; the same holds for each error
                                // branch below.
                                if(content403 != null)
                                {
                                    var responseData403 = ErrorDataContract.CreateFromJson(content403);
                                    
                                    outputRecords.Response403 = responseData403;
                                }  
                                return outputRecords;
                                
                            // The 400 body is parsed the same way as the 403 body, only when the
                            // read returns non-null.
                            case (int)HttpStatusCode.BadRequest:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var responseData400 = ErrorDataContract.CreateFromJson(content400);
                                    
                                    outputRecords.Response400 = responseData400;
                                }  
                                return outputRecords;
                
                            case (int)HttpStatusCode.Unauthorized:
                                // The WWW-Authenticate header is read only in this branch, so
                                // WWW_Authenticate stays null for every other status code.
                                outputRecords.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var responseData401 = ErrorDataContract.CreateFromJson(content401);
                                    
                                    outputRecords.Response401 = responseData401;
                                }  
                                return outputRecords;
                                
                            // A 410 body is stored in Response410 only when the read returns
                            // non-null.
                            case (int)HttpStatusCode.Gone:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var responseData410 = ErrorDataContract.CreateFromJson(content410);
                                    
                                    outputRecords.Response410 = responseData410;
                                }  
                                return outputRecords;
                                
                            case (int)HttpStatusCode.InternalServerError:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var responseData500 = ErrorDataContract.CreateFromJson(content500);
                                    
                                    outputRecords.Response500 = responseData500;
                                }  
                                return outputRecords;
                
                            // Codes without a branch, such as 200 or 404, return without reading
                            // the body, and their content is discarded when the response is
                            // disposed.
                            default:
                                return outputRecords;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default); 
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete the subscription.
        /// </summary>
        /// <param name="requestParameters">Request parameters for the DeleteInteractionAlertingSubscription web service invocation.</param>
        /// <returns>A DeleteInteractionAlertingSubscriptionResponses object that encapsulates the result of the web service call.</returns>
        public Task<DeleteInteractionAlertingSubscriptionResponses> DeleteInteractionAlertingSubscription(DeleteInteractionAlertingSubscriptionRequestParameters requestParameters)
        {
            // This operation sends no request body, so only the parameters object is validated,
            // again synchronously before any task is created.
            if(requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
            
            try
            {
                // This instance is filled in and returned by the continuation, as in the create
                // operation.
                var outputRecords = new DeleteInteractionAlertingSubscriptionResponses();
                
                // A missing or non-string "sessionId" throws here, synchronously, exactly as in
                // the create operation.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                
                // The DELETE goes to the same session path as the PUT, with a null body and the
                // same header set.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headers);

                // The continuation options and fault handling mirror the create operation, so a
                // faulted or canceled call faults the returned task in the same way.
                return responseTask.ContinueWith((t) =>
                {
                    if(t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var response = t.Result;

                    // The response is disposed on return, so only the status code, parsed error
                    // bodies and the authentication header survive in outputRecords.
                    using(response)
                    {
                        outputRecords.StatusCode = response.StatusCode;
                        
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            
                            case (int)HttpStatusCode.Forbidden:
                                var content403 = response.ReadResponseAsString();
                                if(content403 != null)
                                {
                                    var responseData403 = ErrorDataContract.CreateFromJson(content403);
                                    
                                    outputRecords.Response403 = responseData403;
                                }  
                                return outputRecords;
                                
                            // Only the delete operation handles 404. On create, a 404 falls to the
                            // default branch and keeps no body.
                            case (int)HttpStatusCode.NotFound:
                                var content404 = response.ReadResponseAsString();
                                if(content404 != null)
                                {
                                    var responseData404 = ErrorDataContract.CreateFromJson(content404);
                                    
                                    outputRecords.Response404 = responseData404;
                                }  
                                return outputRecords;
                                
                            case (int)HttpStatusCode.BadRequest:
                                var content400 = response.ReadResponseAsString();
                                if(content400 != null)
                                {
                                    var responseData400 = ErrorDataContract.CreateFromJson(content400);
                                    
                                    outputRecords.Response400 = responseData400;
                                }  
                                return outputRecords;
                
                            case (int)HttpStatusCode.Unauthorized:
                                // As in create, the authentication header is captured only for a
                                // 401 reply.
                                outputRecords.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var content401 = response.ReadResponseAsString();
                                if(content401 != null)
                                {
                                    var responseData401 = ErrorDataContract.CreateFromJson(content401);
                                    
                                    outputRecords.Response401 = responseData401;
                                }  
                                return outputRecords;
                                
                            case (int)HttpStatusCode.Gone:
                                var content410 = response.ReadResponseAsString();
                                if(content410 != null)
                                {
                                    var responseData410 = ErrorDataContract.CreateFromJson(content410);
                                    
                                    outputRecords.Response410 = responseData410;
                                }  
                                return outputRecords;
                                
                            case (int)HttpStatusCode.InternalServerError:
                                var content500 = response.ReadResponseAsString();
                                if(content500 != null)
                                {
                                    var responseData500 = ErrorDataContract.CreateFromJson(content500);
                                    
                                    outputRecords.Response500 = responseData500;
                                }  
                                return outputRecords;
                
                            default:
                                // A 204 or any unlisted code returns here with only StatusCode
                                // set.
                                return outputRecords;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default); 
            }
            catch(Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Create request parameters structure for the CreateInteractionAlertingSubscription operation.
        /// </summary>
        public class CreateInteractionAlertingSubscriptionRequestParameters
        {
            /// <summary>
            /// Reads "sessionId" from the utility's session parameters. A missing value and a
            /// non-string value both become null through the as-cast and raise ArgumentException
            /// naming the parameter.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // EscapeDataString keeps the session ID inside one path segment, so a value such
                // as "a/b c" becomes "a%2Fb%20c". The invariant culture keeps the formatting
                // independent of the thread culture.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interaction-alerting", Uri.EscapeDataString(sessionId));
                
                var queryString = GetQueryString();
                
                return webServiceUtility.CreateUri(uri, queryString);
            }
            
            /// <summary>
            /// The operation defines no query parameters, so this always hands an empty string to
            /// CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// Each header is added only when the session holds a string value for it. Absent
            /// values are skipped without error, so the result can be an empty dictionary, and a
            /// new dictionary is built on every call.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(CSRFToken != null)
                {
                    // The header name matches the session-parameter key, so the stored token is
                    // forwarded unchanged.
                    headers["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
                var SessionCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(SessionCookie != null)
                {
                    // The stored cookie string becomes the entire Cookie header value.
                    headers["Cookie"] = SessionCookie;
                }
                
                return headers;
            }
        }
        
        /// <summary>
        /// Encapsulates the response from the CreateInteractionAlertingSubscription operation.
        /// </summary>
        public class CreateInteractionAlertingSubscriptionResponses
        {
            /// <summary>
            /// Gets the value of the "WWW-Authenticate" "401" response header.
            /// </summary>
            public string WWW_Authenticate
            {
                // Only the 401 branch of the operation sets this; it stays null otherwise.
                get;
                internal set;
            }
            
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 204.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 204.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored rather than raising an exception, and every Perform
                // method in this class does the same.
                if(handler == null)
                {
                    return;
                }
                    
                // 204 is the only success code with its own callback, and the operation reads no
                // body for it.
                if(this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
    
                handler();
            }
            
            /// <summary>
            /// This property is internal, so callers reach the parsed 403 body only through
            /// PerformIfResponseIs403. It is null when the status was not 403 or the body read
            /// returned null.
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 403.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 403.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
    
                // The handler can receive null when the 403 reply had no body.
                handler(Response403);
            }
            
            /// <summary>
            /// Filled only from a 400 reply with a non-null body.
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 400.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
    
                handler(Response400);
            }
            
            /// <summary>
            /// Filled only from a 401 reply with a non-null body; the header value is kept
            /// separately in WWW_Authenticate.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 401.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
    
                // Callers handling 401 can read WWW_Authenticate directly alongside the parsed
                // body passed here.
                handler(Response401);
            }
            
            /// <summary>
            /// Filled only from a 410 reply with a non-null body.
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 410.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
    
                handler(Response410);
            }
            
            /// <summary>
            /// Filled only from a 500 reply with a non-null body.
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 500.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
    
                handler(Response500);
            }
                                                            
            /// <summary>
            /// Treats the 2xx range as success. For example, 200, 204 and 299 give true, while 300
            /// and 401 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// This check does not depend on the specific PerformIf methods, so a 204 reply runs
            /// both this handler and the one given to PerformIfResponseIs204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Runs for any non-2xx code, including codes with their own callback. A 403 runs both
            /// this handler and PerformIfResponseIs403, and an unlisted code such as 404 runs this
            /// handler and PerformDefault.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Runs the handler only for codes that have no PerformIfResponseIs method. A 200 or a
            /// 404 runs it, while 204 and the five error codes return silently. When a
            /// PerformIfResponseIs method is added, add its code to this list, or that code will
            /// reach both handlers.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(StatusCode); 
            }
            
            /// <summary>
            /// Gets the HTTP status code for the web service call.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                // The operation sets this from the response before returning the object. The
                // setter is public, so a caller who changes it also changes which Perform methods
                // fire.
                get;
                set;
            }
        }
        
        /// <summary>
        /// Create request parameters structure for the DeleteInteractionAlertingSubscription operation.
        /// </summary>
        public class DeleteInteractionAlertingSubscriptionRequestParameters
        {
            /// <summary>
            /// Builds the same path as the create parameters from the same "sessionId" session
            /// value, with the same ArgumentException when that value is absent or not a string.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // The escaping and culture handling match the create path, so both operations
                // address an identical URI for a given session.
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/interaction-alerting", Uri.EscapeDataString(sessionId));
                
                var queryString = GetQueryString();
                
                return webServiceUtility.CreateUri(uri, queryString);
            }
            
            /// <summary>
            /// No query parameters are defined for delete either, so an empty string is passed on.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }
            
            /// <summary>
            /// The CSRF token and cookie are collected exactly as for create, each only when
            /// present as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();
                var CSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(CSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = CSRFToken;
                }
                var SessionCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(SessionCookie != null)
                {
                    headers["Cookie"] = SessionCookie;
                }
                
                return headers;
            }
        }
        
        /// <summary>
        /// Encapsulates the response from the DeleteInteractionAlertingSubscription operation.
        /// </summary>
        public class DeleteInteractionAlertingSubscriptionResponses
        {
            /// <summary>
            /// Gets the value of the "WWW-Authenticate" "401" response header.
            /// </summary>
            public string WWW_Authenticate
            {
                // Null unless the delete returned 401.
                get;
                internal set;
            }
            
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 204.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 204.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                // A null handler is ignored here, as in every Perform method of this class.
                if(handler == null)
                {
                    return;
                }
                    
                // 204 has its own callback, and the delete operation reads no body for it.
                if(this.StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }
    
                handler();
            }
            
            /// <summary>
            /// Internal, so callers reach it through PerformIfResponseIs403; it is null when the
            /// reply had no body.
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 403.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 403.</param>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
    
                handler(Response403);
            }
            
            /// <summary>
            /// Exists only on the delete responses. It is null when the status was not 404 or the
            /// body read returned null.
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 404.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 404.</param>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
    
                // The handler can receive null when the 404 reply carried no body.
                handler(Response404);
            }
            
            internal ErrorDataContract Response400
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 400.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 400.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
    
                handler(Response400);
            }
            
            /// <summary>
            /// Paired with WWW_Authenticate, which the same 401 branch fills.
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 401.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 401.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.Unauthorized)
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
            /// Performs the indicated action if the returned response has status code 410.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 410.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
    
                // Null is passed when the 410 reply had no body.
                handler(Response410);
            }
            
            internal ErrorDataContract Response500
            {
                get;
                set;
            }
            
            /// <summary>
            /// Performs the indicated action if the returned response has status code 500.
            /// </summary>
            /// <param name="handler">An action that will be performed if the returned response has status code 500.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
    
                // Null is passed when the 500 reply had no body.
                handler(Response500);
            }
                                                            
            /// <summary>
            /// Uses the same 2xx test as create: 204 gives true, and 404 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                
                return code >= 200 && code < 300;
            }
            
            /// <summary>
            /// A 204 runs both this handler and PerformIfResponseIs204.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// A 404 runs both this handler and PerformIfResponseIs404, because 404 is not in the
            /// 2xx range.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Adds 404 to the create list because delete has PerformIfResponseIs404. A 200 reaches
            /// this handler, but a 404 does not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null)
                {
                    return;
                }
                    
                if(StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone ||
                    StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                handler(StatusCode); 
            }
            
            /// <summary>
            /// Gets the HTTP status code for the web service call.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                // Set from the response inside the operation's continuation, before the task
                // completes.
                get;
                set;
            }
        }
        
    }
}
