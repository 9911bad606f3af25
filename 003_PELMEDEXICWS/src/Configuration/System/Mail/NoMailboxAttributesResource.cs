/*
 * Sends an HTTP GET for the session's no-mailbox attributes, optionally filtered by a display name
 * query value, and sorts the reply by its status code. The nested request-parameters class builds
 * the path from the session id, escapes the optional display name into the query, and adds the
 * CSRF token and cookie headers when present. A continuation reads and disposes the reply, placing
 * its parsed JSON body in the property for that status. Callers then inspect the result through
 * the nested responses object's status-gated handler methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.System.Mail
{
    public class NoMailboxAttributesResource : IResource
    {
        /// <summary>
        /// Used on each call for session lookups, URI creation and the HTTP call itself; no
        /// per-session data is cached in this class.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility unchecked, so a null value only surfaces when a request first uses
        /// it.
        /// </summary>
        public NoMailboxAttributesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task that yields the responses object. A null argument and a missing session
        /// id both throw synchronously, before CallAsync, instead of arriving as a faulted task.
        /// </summary>
        public Task<NoMailboxAttributesResponses> NoMailboxAttributes(NoMailboxAttributesRequestParameters requestParameters)
        {
            // Guarded before anything else so that no URI or headers are built for a missing
            // parameter object.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new NoMailboxAttributesResponses();

                // Throws ArgumentException when the session holds no string sessionId, so no
                // request is sent and the headers are never read.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET with a null body. The header dictionary holds only those session values that
                // were stored as strings.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                
                // ExecuteSynchronously with TaskScheduler.Default asks for parsing to run on the
                // completing thread and never on a captured synchronization context.
                // CancellationToken.None keeps the continuation from being cancelled.
                return task.ContinueWith(t =>
                                              {
                                                  // Throwing the antecedent's AggregateException here
                                                  // faults the returned task, so callers unwrap two
                                                  // AggregateException levels to reach the transport
                                                  // error.
                                                  if (t.IsFaulted)
                                                  {
                                                      throw t.Exception ?? new Exception("Unable to execute web service call");
                                                  }

                                                  // If the call was cancelled rather than faulted,
                                                  // Result throws an AggregateException with the
                                                  // cancellation, and this too faults the returned
                                                  // task.
                                                  var response = t.Result;
                    
                                                  // The using block disposes the response after all
                                                  // reads, including on each early return from the
                                                  // switch.
                                                  using (response)
                                                  {
                                                      responses.StatusCode = response.StatusCode;
                                                      statusCode = (int)response.StatusCode;
                                                      // Parses only 200, 400, 401, 403, 410 and 500. A
                                                      // code such as 404 matches no case and returns with
                                                      // StatusCode alone.
                                                      switch(statusCode)
                                                      {
                                                          case 200:
                                                              var json200 = response.ReadResponseAsString();
                                                              // A null body breaks instead of returning. The
                                                              // result still reports 200, but Response200 stays
                                                              // null and a 200 handler is called with null.
                                                              if (json200 != null)
                                                              {
                                                                  var data200 = NoMailboxAttributesResultDataContract.CreateFromJson(json200);
                                                                  responses.Response200 = data200;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 400:
                                                              var json400 = response.ReadResponseAsString();
                                                              if (json400 != null)
                                                              {
                                                                  // All five error statuses deserialize into one
                                                                  // shared error contract; only the property that
                                                                  // keeps it differs.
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
                                                              // Captured before the body so that the challenge
                                                              // survives even when the body is null.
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
                                                  
                                                  // Returned for unmapped codes and for mapped codes
                                                  // with a null body, carrying only the status and,
                                                  // for 401, the challenge header.
                                                  return responses;
                                              }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so errors from path, query or header building
                // surface unchanged.
                throw;
            }
        }

        /// <summary>
        /// The only caller-set input is DisplayName; the session id, token and cookie all come from
        /// the utility.
        /// </summary>
        public class NoMailboxAttributesRequestParameters
        {
            /// <summary>
            /// Optional. Null omits the query value altogether, whereas an empty string sends
            /// "displayName=" with an empty value.
            /// </summary>
            public string DisplayName { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Escaping the session id keeps it one path segment, turning "ab/c" into "ab%2Fc".
                // InvariantCulture makes the format independent of the current culture.
                var uriLiteral = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/no-mailbox-attributes", Uri.EscapeDataString(sessionId));

                // Combines the path with the query from GetQueryString, which is empty when
                // DisplayName is null.
                return webServiceUtility.CreateUri(uriLiteral, GetQueryString());
            }

            /// <summary>
            /// Uses the same prefix-then-trim scheme as endpoints with several filters: every pair
            /// starts with "&amp;" and the first character is cut off at the end.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                var displayName = DisplayName;
                if (displayName != null)
                {
                    // Uri.EscapeDataString encodes spaces and reserved characters, so "Jo Ann" is
                    // appended as "&displayName=Jo%20Ann".
                    queryStringBuilder.AppendFormat("&displayName={0}", Uri.EscapeDataString(displayName));
                }
                if (queryStringBuilder.Length > 0)
                {
                    // Removes the leading "&". For "&displayName=Jo%20Ann", with length 21,
                    // ToString(1, 20) returns "displayName=Jo%20Ann".
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                
                // Reached only when DisplayName is null.
                return string.Empty;
            }

            /// <summary>
            /// Creates a new dictionary on each call. The token and cookie are included only when
            /// the session stores them as strings, and are silently omitted otherwise, unlike a
            /// missing sessionId, which throws.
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
        /// callers read them only through the Perform methods, each of which checks StatusCode
        /// first.
        /// </summary>
        public class NoMailboxAttributesResponses
        {
            /// <summary>
            /// Assigned only for a 401 reply, from the challenge header; null for all other
            /// statuses.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal NoMailboxAttributesResultDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly 200 and ignores a null handler.
            /// The other status-specific methods below work the same way.
            /// </summary>
            public void PerformIfResponseIs200(Action<NoMailboxAttributesResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                // The argument is null when the 200 reply carried no body.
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
            /// Counts every code from 200 to 299 as success: 201 does, 301 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }
             
            /// <summary>
            /// Matches the whole 2xx range, so a 204 reply runs this handler while
            /// PerformIfResponseIs200 does nothing.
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
            /// Matches every non-2xx code, mapped ones such as 500 included, so it can fire
            /// together with a specific handler for the same reply.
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
            /// Covers codes without a dedicated method. A 204 reply therefore fires this method and
            /// PerformOnSuccessResponse, and a 404 fires this method and PerformOnFailureResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                
                // Has to list the same six codes as the switch and the status-specific methods. A
                // newly mapped code missing from this list would trigger both its handler and this
                // default.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable. Changing it changes which Perform handlers fire, while the stored
            /// bodies are left untouched.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
