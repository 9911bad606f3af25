/*
 * Fetches the enabled mailbox providers for the current session with an HTTP GET and sorts the
 * reply by its status code. EnabledMailboxProviders gets the session id, CSRF token and cookie
 * from the injected utility through the nested request-parameters class, builds a URI with no
 * query string, and starts the call. A continuation reads the reply, parses its JSON body into the
 * slot for that status and disposes it. The nested responses object then lets callers run handlers
 * chosen by status, with success, failure and default hooks for codes outside the six mapped ones.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System.Mail
{
    public class EnabledMailboxProvidersResource : IResource
    {
        /// <summary>
        /// Used by every call to read session values, build the URI and perform the HTTP request,
        /// so this class keeps no session state of its own.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility as given with no null check, so a null value only shows up when a
        /// request first uses it.
        /// </summary>
        public EnabledMailboxProvidersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that completes with a filled responses object. A null argument or a
        /// missing session id throws straight from this method instead of faulting the task,
        /// because both are checked before CallAsync runs.
        /// </summary>
        public Task<EnabledMailboxProvidersResponses> EnabledMailboxProviders(EnabledMailboxProvidersRequestParameters requestParameters)
        {
            // Checked first so that nothing is built or sent for a missing parameter object.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new EnabledMailboxProvidersResponses();

                // Throws ArgumentException when the session has no string sessionId, so no request
                // goes out without its session path segment.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Sends a GET with a null body. The header dictionary may be empty when neither
                // the token nor the cookie is stored.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                
                // ExecuteSynchronously with TaskScheduler.Default asks for the parsing to run on
                // the thread that finished the call and never on a captured synchronization
                // context. CancellationToken.None means the continuation itself cannot be
                // cancelled.
                return task.ContinueWith(t =>
                                              {
                                                  // Throwing the antecedent's AggregateException
                                                  // faults the returned task, so callers see the
                                                  // transport error nested one level deeper, inside
                                                  // the continuation task's own AggregateException.
                                                  if (t.IsFaulted)
                                                  {
                                                      throw t.Exception ?? new Exception("Unable to execute web service call");
                                                  }

                                                  // A cancelled call is not faulted, so reading Result
                                                  // here throws an AggregateException holding the
                                                  // cancellation, and that also faults the returned
                                                  // task.
                                                  var response = t.Result;
                    
                                                  // Disposes the response once status, header and body
                                                  // have been read, on every path out of the switch,
                                                  // the early returns included.
                                                  using (response)
                                                  {
                                                      responses.StatusCode = response.StatusCode;
                                                      statusCode = (int)response.StatusCode;
                                                      // Parses only 200, 400, 401, 403, 410 and 500. Any
                                                      // other code, such as 204 or 404, leaves the switch
                                                      // with only StatusCode set.
                                                      switch(statusCode)
                                                      {
                                                          case 200:
                                                              var json200 = response.ReadResponseAsString();
                                                              // A null body breaks out instead of returning, so
                                                              // StatusCode stays 200 while Response200 stays null,
                                                              // and a 200 handler will then receive null.
                                                              if (json200 != null)
                                                              {
                                                                  var data200 = EnabledMailboxProvidersResultDataContract.CreateFromJson(json200);
                                                                  responses.Response200 = data200;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 400:
                                                              var json400 = response.ReadResponseAsString();
                                                              if (json400 != null)
                                                              {
                                                                  // All error statuses share one error contract; only
                                                                  // the property that stores it differs.
                                                                  var data400 = ICWS.Common.ErrorDataContract.CreateFromJson(json400);
                                                                  responses.Response400 = data400;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 403:
                                                              var json403 = response.ReadResponseAsString();
                                                              if (json403 != null)
                                                              {
                                                                  var data403 = ICWS.Common.ErrorDataContract.CreateFromJson(json403);
                                                                  responses.Response403 = data403;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 500:
                                                              var json500 = response.ReadResponseAsString();
                                                              if (json500 != null)
                                                              {
                                                                  var data500 = ICWS.Common.ErrorDataContract.CreateFromJson(json500);
                                                                  responses.Response500 = data500;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 401:
                                                              // Read before the body and kept even when the body
                                                              // is null and the case falls through to the final
                                                              // return.
                                                              responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                                              var json401 = response.ReadResponseAsString();
                                                              if (json401 != null)
                                                              {
                                                                  var data401 = ICWS.Common.ErrorDataContract.CreateFromJson(json401);
                                                                  responses.Response401 = data401;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 410:
                                                              var json410 = response.ReadResponseAsString();
                                                              if (json410 != null)
                                                              {
                                                                  var data410 = ICWS.Common.ErrorDataContract.CreateFromJson(json410);
                                                                  responses.Response410 = data410;
                                                                  return responses;
                                                              }
                                                              break;
                                                      }
                                                  }
                                                  
                                                  // Reached for unmapped codes and for mapped codes
                                                  // with a null body. The object then holds just the
                                                  // status, plus the challenge header in the 401 case.
                                                  return responses;
                                              }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so exceptions from URI or header
                // building reach the caller unchanged.
                throw;
            }
        }

        /// <summary>
        /// Has no caller-set values for this endpoint; everything it contributes comes from session
        /// parameters on the utility.
        /// </summary>
        public class EnabledMailboxProvidersRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping keeps the session id a single path segment, so an id "ab/c" becomes
                // "ab%2Fc" rather than adding a path level. InvariantCulture keeps the formatting
                // independent of the current culture.
                var uriLiteral = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/enabled-mailbox-providers", Uri.EscapeDataString(sessionId));

                // Passes an empty query, as this endpoint takes no query parameters.
                return webServiceUtility.CreateUri(uriLiteral, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call. The token and cookie are added only when
            /// stored as strings; missing or non-string values are skipped silently, whereas a
            /// missing sessionId throws.
            /// </summary>
            internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string,object> headerParameters = new Dictionary<string,object>();
                var iCWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWS_CSRF_Token != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_Token;
                }
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Holds the status and at most one parsed body. The body properties are internal, so
        /// callers reach them only through the Perform methods, and each of those checks StatusCode
        /// before calling its handler.
        /// </summary>
        public class EnabledMailboxProvidersResponses
        {
            /// <summary>
            /// Set only in the 401 case, from the reply's challenge header; it stays null for every
            /// other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal EnabledMailboxProvidersResultDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly 200. A null handler is ignored
            /// rather than throwing, and the other status-specific methods follow the same pattern.
            /// </summary>
            public void PerformIfResponseIs200(Action<EnabledMailboxProvidersResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                // May pass null when the 200 reply had no body.
                handler(Response200);
            }

            internal ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ICWS.Common.ErrorDataContract> handler)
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

            internal ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ICWS.Common.ErrorDataContract> handler)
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

            internal ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ICWS.Common.ErrorDataContract> handler)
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

            internal ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<ICWS.Common.ErrorDataContract> handler)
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

            internal ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ICWS.Common.ErrorDataContract> handler)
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
            /// Treats the whole 2xx range as success: 204 gives true, 302 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }
             
            /// <summary>
            /// Fires for any 2xx code, unlike PerformIfResponseIs200, so a 204 reply reaches this
            /// handler but not the 200 one.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires for every non-2xx code, mapped ones included, so it can run next to a specific
            /// handler such as PerformIfResponseIs403 for the same reply.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if(!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Fires only for codes without a dedicated handler. A 204 reply therefore triggers
            /// this method and PerformOnSuccessResponse, and a 404 triggers this method and
            /// PerformOnFailureResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                
                // Must list the same six codes as the switch cases and the PerformIfResponseIs
                // methods. A newly mapped status missing from this list would fire both its own
                // handler and this one.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable, so changing it changes which Perform handlers run. The stored
            /// bodies are not cleared when it changes.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
