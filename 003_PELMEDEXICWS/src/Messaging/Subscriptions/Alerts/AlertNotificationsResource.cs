/*
 * Wraps the session's alert-notifications subscription endpoint in two asynchronous calls: a PUT
 * that sends a serialized subscription body, and a DELETE that removes the subscription. Each call
 * gets its URI and headers from a request-parameters class. That class reads the sessionId, CSRF
 * token and cookie from the session through the shared web service utility. The continuation on
 * the returned task copies the HTTP status into a responses object. For 400, 401, 410 and 500 it
 * also parses the JSON body into an error contract. Callers then branch on the outcome through
 * that object's Perform methods, each of which checks StatusCode before calling its handler.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Collections;
using System.Globalization;
using System.Collections.Generic;
using PELMEDEX.WebServices.Core;

using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Alerts {
    /// <summary>
    /// Resource that can be used to access notifications
    /// </summary>
    public class AlertNotificationsResource : IResource {
        /// <summary>
        /// Shared utility that supplies session values, builds URIs and performs the HTTP calls;
        /// both request methods pass it to their parameter classes.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public AlertNotificationsResource(IWebServiceUtility webServiceUtility) {
            // No null check is made here, so a null utility only shows up when a call is made and
            // GetUri dereferences it.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Modifies the alert-notifications subscription on the current session. This call can be made
        /// at any time to modify the set of events for which to be notified
        /// </summary>
        public Task<UpdateAlertNotificationSubscriptionResponses> UpdateAlertNotificationSubscription(UpdateAlertNotificationSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Alerts.AlertNotificationSubscriptionDataContract request) {
            // Arguments are checked before any work, so a null throws directly to the caller
            // instead of producing a faulted task.
            if(requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }
            if(request == null) {
                throw new ArgumentNullException("request");
            }
            
            // Holds the integer form of the status, used only as the switch key; callers read the
            // status from the responses object instead.
            int statusCode = -1;
            try {
                // Created before the request and captured by the continuation, which fills it and
                // returns it as the task's result.
                var response = new UpdateAlertNotificationSubscriptionResponses();

                // GetUri throws ArgumentException when the session has no string sessionId, and
                // because that happens before CallAsync, no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var jsonData = request.SerializeToJson();
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The method returns the continuation task rather than awaiting CallAsync, so the
                // returned Task completes only after the switch below has filled in the response.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", jsonData, headers);

                return responseTask.ContinueWith(t => {
                    // A failed request is rethrown inside the continuation, so the returned task
                    // faults with an AggregateException that wraps the original
                    // AggregateException. A canceled request does not take this branch; reading
                    // t.Result then throws, which also faults the returned task.
                    if (t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The using block disposes the HTTP response after the status and any body
                    // have been read, on every return path out of the switch.
                    using (var httpResponse = t.Result)
                    {
                        // Set the status code
                        response.StatusCode = httpResponse.StatusCode;

                        // Set the response object (if any)
                        statusCode = (int)httpResponse.StatusCode;
                        // The numeric status decides which body, if any, is parsed. For example, a
                        // 410 with a JSON body ends with StatusCode Gone and Response410 set,
                        // while a 200 or any unlisted code leaves every error contract null.
                        switch (statusCode) {
                            case 400:
                                string jsonResponse400 = httpResponse.ReadResponseAsString();

                                // When the body reads back as null, the case breaks and the same
                                // object is returned with only the status set, so a 400 handler
                                // may receive a null contract.
                                if (jsonResponse400 != null) {
                                    var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse400);
                                    response.Response400 = result400;
                                    return response;
                                }
                                break;
                            case 401:
                                // The WWW-Authenticate header is captured before the body is read,
                                // so it is kept even when the 401 body is null.
                                response.WWW_Authenticate = httpResponse.GetHeader("WWW-Authenticate");

                                string jsonResponse401 = httpResponse.ReadResponseAsString();

                                if (jsonResponse401 != null) {
                                    var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse401);
                                    response.Response401 = result401;
                                    return response;
                                }
                                break;
                            case 410:
                                string jsonResponse410 = httpResponse.ReadResponseAsString();

                                if (jsonResponse410 != null) {
                                    var result410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse410);
                                    response.Response410 = result410;
                                    return response;
                                }
                                break;
                            case 500:
                                string jsonResponse500 = httpResponse.ReadResponseAsString();

                                if (jsonResponse500 != null) {
                                    var result500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse500);
                                    response.Response500 = result500;
                                    return response;
                                }
                                break;
                        }
                        
                        // Reached for success codes, unlisted codes and null error bodies; the
                        // response then carries only its status, plus the header for 401.
                        return response;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            } catch(Exception) {
                // Exceptions thrown while building the URI, body or headers, or by CallAsync
                // itself, are rethrown unchanged and reach the caller directly, not through the
                // returned task.
                throw;
            }
        }
        /// <summary>
        /// Has no fields; every value it supplies comes from the session through the utility, so
        /// one instance can be reused across calls.
        /// </summary>
        public class UpdateAlertNotificationSubscriptionRequestParameters {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                // The as cast treats a non-string value the same as a missing one; both lead to
                // the ArgumentException below.
                var sessionIdString = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdString == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
            
                // The session id is percent-escaped before insertion, so a '/' or a space in it
                // cannot change the path; an id of "a b" becomes "a%20b".
                var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/alerts/alert-notifications", Uri.EscapeDataString(sessionIdString));
                // The query string is always empty for this endpoint, but it is still passed to
                // CreateUri along with the path.
                var parameters = GetQueryString();

                return webServiceUtility.CreateUri(resourcePath, parameters);
            }

            private string GetQueryString() {
                return string.Empty;
            }
            /// <summary>
            /// A header is added only when the session holds a string for it, so a missing token or
            /// cookie leaves that header out rather than sending it empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                var headers = new Dictionary<string, object>();
                
                var iNINICWSCSRFTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFTokenString != null) {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenString;
                }
                
                var cookieString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieString != null) {
                    headers["Cookie"] = cookieString;
                }
                
                return headers;
            }
        }
        /// <summary>
        /// Result holder filled by the continuation. Several Perform methods can fire for one
        /// response: a 400 runs PerformIfResponseIs400 and PerformOnFailureResponse, but not
        /// PerformDefault.
        /// </summary>
        public class UpdateAlertNotificationSubscriptionResponses {

            
            /// <summary>
            /// Set only when the status is 401; otherwise it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// No body is parsed for a 200, so this handler takes no argument.
            /// </summary>
            public void PerformIfResponseIs200(Action handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.OK) {
                    return;
                }
                    
                handler();
            }

            /// <summary>
            /// Internal, so callers reach the parsed error only through PerformIfResponseIs400.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }
                    
                // The contract passed in is null when the 400 response had no readable body.
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }
                    
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }
                    
                handler(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }
                    
                handler(Response500);
            }
            /// <summary>
            /// Treats the whole 2xx range as success, so a 204 to the PUT runs both
            /// PerformOnSuccessResponse and PerformDefault, since 204 is not in the default
            /// exclusion list.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                int statusCodeAsInt = (int)statusCode;
                return (statusCodeAsInt >= 200) && (statusCodeAsInt < 300);
            }
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if(handler == null) {
                    return;
                }

                if(IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Tests the same predicate as PerformOnSuccessResponse, negated, so exactly one of the
            /// two runs for any status. A StatusCode that was never assigned is 0 and counts as
            /// failure.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if(handler == null) {
                    return;
                }

                if(!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs only for codes that have no dedicated Perform method; the list below has to
            /// stay in step with those methods and with the switch in the request method.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler) {
                if(handler == null) {
                    return;
                }
                
                // If any of the explicitly defined responses has handled the response, don't call the default handler
                if(StatusCode == global::System.Net.HttpStatusCode.OK ||
                   StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                   StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                   StatusCode == global::System.Net.HttpStatusCode.Gone ||
                   StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Set first in the continuation, before any body is read. The setter is public, so a
            /// caller that changes it also changes which Perform methods fire.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Removes the alert-notifications subscription on the current session
        /// </summary>
        public Task<DeleteAlertNotificationSubscriptionResponses> DeleteAlertNotificationSubscription(DeleteAlertNotificationSubscriptionRequestParameters requestParameters) {
            // Only the parameters object is required, because the DELETE sends no body.
            if(requestParameters == null) {
                throw new ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
            try {
                var response = new DeleteAlertNotificationSubscriptionResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                // A null body is passed to CallAsync for the DELETE.
                var jsonData = (string)null;
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", jsonData, headers);

                // Same continuation logic as in UpdateAlertNotificationSubscription; a change to
                // status handling there needs the matching change here.
                return responseTask.ContinueWith(t => {
                    if (t.IsFaulted) {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var httpResponse = t.Result)
                    {
                        // Set the status code
                        response.StatusCode = httpResponse.StatusCode;

                        // Set the response object (if any)
                        statusCode = (int)httpResponse.StatusCode;
                        switch (statusCode) {
                            case 400:
                                string jsonResponse400 = httpResponse.ReadResponseAsString();

                                if (jsonResponse400 != null) {
                                    var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse400);
                                    response.Response400 = result400;
                                    return response;
                                }
                                break;
                            case 401:
                                // As with the update, the header is kept even if the 401 body
                                // reads back as null.
                                response.WWW_Authenticate = httpResponse.GetHeader("WWW-Authenticate");

                                string jsonResponse401 = httpResponse.ReadResponseAsString();

                                if (jsonResponse401 != null) {
                                    var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse401);
                                    response.Response401 = result401;
                                    return response;
                                }
                                break;
                            case 410:
                                string jsonResponse410 = httpResponse.ReadResponseAsString();

                                if (jsonResponse410 != null) {
                                    var result410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse410);
                                    response.Response410 = result410;
                                    return response;
                                }
                                break;
                            case 500:
                                string jsonResponse500 = httpResponse.ReadResponseAsString();

                                if (jsonResponse500 != null) {
                                    var result500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(jsonResponse500);
                                    response.Response500 = result500;
                                    return response;
                                }
                                break;
                        }
                        
                        // Reached for 204, unlisted codes and null error bodies, with only the
                        // status set.
                        return response;
                    }

                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            } catch(Exception) {
                // Setup exceptions, including a missing sessionId, reach the caller directly
                // rather than through the returned task.
                throw;
            }
        }
        /// <summary>
        /// Builds the same path and headers as the update parameters class, so both verbs target
        /// the single subscription resource of the current session.
        /// </summary>
        public class DeleteAlertNotificationSubscriptionRequestParameters {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                var sessionIdString = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdString == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
            
                // Same escaping as the update path; the session id is the only variable part of
                // the URI.
                var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/alerts/alert-notifications", Uri.EscapeDataString(sessionIdString));
                var parameters = GetQueryString();

                return webServiceUtility.CreateUri(resourcePath, parameters);
            }

            private string GetQueryString() {
                return string.Empty;
            }
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) {
                var headers = new Dictionary<string, object>();
                
                var iNINICWSCSRFTokenString = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFTokenString != null) {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFTokenString;
                }
                
                var cookieString = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieString != null) {
                    headers["Cookie"] = cookieString;
                }
                
                return headers;
            }
        }
        /// <summary>
        /// Differs from the update responses only in treating 204 No Content as the expected
        /// success instead of 200.
        /// </summary>
        public class DeleteAlertNotificationSubscriptionResponses {

            
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// A 200 to the DELETE would not reach this handler; it would run
            /// PerformOnSuccessResponse and PerformDefault instead.
            /// </summary>
            public void PerformIfResponseIs204(Action handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.NoContent) {
                    return;
                }
                    
                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }
                    
                // Receives null when the 400 response had no readable body.
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }
                    
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }
                    
                handler(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler) {
                if(handler == null) {
                    return;
                }
                if(StatusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }
                    
                handler(Response500);
            }
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode) {
                int statusCodeAsInt = (int)statusCode;
                // Same 2xx range check as in the update responses: 204 counts as success here.
                return (statusCodeAsInt >= 200) && (statusCodeAsInt < 300);
            }
            public void PerformOnSuccessResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if(handler == null) {
                    return;
                }

                if(IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler) {
                if(handler == null) {
                    return;
                }

                if(!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for any status outside 204, 400, 401, 410 and 500; for example, a 404 reaches
            /// this handler and PerformOnFailureResponse, and nothing else.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler) {
                if(handler == null) {
                    return;
                }
                
                // If any of the explicitly defined responses has handled the response, don't call the default handler
                if(StatusCode == global::System.Net.HttpStatusCode.NoContent ||
                   StatusCode == global::System.Net.HttpStatusCode.BadRequest ||
                   StatusCode == global::System.Net.HttpStatusCode.Unauthorized ||
                   StatusCode == global::System.Net.HttpStatusCode.Gone ||
                   StatusCode == global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Assigned by the continuation before any error body is parsed, and read by every
            /// Perform method above.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
