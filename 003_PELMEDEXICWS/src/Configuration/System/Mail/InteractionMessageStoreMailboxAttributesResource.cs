/*
 * Issues an HTTP GET to the session's interaction message store mailbox attributes path and sorts
 * the reply by its status code. The caller can narrow the request with optional user id and
 * display name values, which the nested request-parameters class turns into an escaped query
 * string. That class also adds the session id to the path and adds the CSRF token and cookie
 * headers when the session holds them. A continuation parses the JSON body into the property for
 * the returned status and disposes the reply, and the nested responses object runs caller handlers
 * picked by that status.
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
    public class InteractionMessageStoreMailboxAttributesResource : IResource
    {
        /// <summary>
        /// Used by every call to read session parameters, create the URI and perform the request;
        /// the resource holds no other state.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Keeps the utility without checking it, so a null value fails only on the first request.
        /// </summary>
        public InteractionMessageStoreMailboxAttributesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns a task of the responses object. A null parameter object or a missing session id
        /// throws synchronously from this method, before any request starts, rather than faulting
        /// the returned task.
        /// </summary>
        public Task<InteractionMessageStoreMailboxAttributesResponses> InteractionMessageStoreMailboxAttributes(InteractionMessageStoreMailboxAttributesRequestParameters requestParameters)
        {
            // Guards the parameter object before any URI, header or query work begins.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new InteractionMessageStoreMailboxAttributesResponses();

                // Builds the path and the query string together. It throws ArgumentException when
                // the session lacks a string sessionId, so the header lookup and the call never
                // run.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A GET with no body. Headers hold only the session values that were present, so
                // the dictionary can be empty.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                
                // ExecuteSynchronously on TaskScheduler.Default asks for the continuation to run
                // on the thread that completed the call and never on a captured UI or request
                // context. CancellationToken.None stops the continuation itself from being
                // cancelled.
                return task.ContinueWith(t =>
                                              {
                                                  // Rethrowing the antecedent's AggregateException
                                                  // inside the continuation faults the returned task
                                                  // with that exception nested one level inside
                                                  // another AggregateException.
                                                  if (t.IsFaulted)
                                                  {
                                                      throw t.Exception ?? new Exception("Unable to execute web service call");
                                                  }

                                                  // Result on a cancelled call throws an
                                                  // AggregateException carrying the cancellation, and
                                                  // this also ends up faulting the returned task.
                                                  var response = t.Result;
                    
                                                  // Disposal happens after all reading, including on
                                                  // the early returns inside the switch, so nothing
                                                  // may read the response after this block.
                                                  using (response)
                                                  {
                                                      responses.StatusCode = response.StatusCode;
                                                      statusCode = (int)response.StatusCode;
                                                      // Only six statuses are parsed: 200, 400, 401, 403,
                                                      // 410 and 500. For example, 404 skips every case and
                                                      // returns with just StatusCode set.
                                                      switch(statusCode)
                                                      {
                                                          case 200:
                                                              var json200 = response.ReadResponseAsString();
                                                              // With a null body the case breaks instead of
                                                              // returning. The result then reports 200 with a null
                                                              // Response200, which is what a 200 handler receives.
                                                              if (json200 != null)
                                                              {
                                                                  var data200 = InteractionMessageStoreMailboxAttributesResultDataContract.CreateFromJson(json200);
                                                                  responses.Response200 = data200;
                                                                  return responses;
                                                              }
                                                              break;
                                                          case 400:
                                                              var json400 = response.ReadResponseAsString();
                                                              if (json400 != null)
                                                              {
                                                                  // The five error statuses all deserialize into the
                                                                  // shared error contract and differ only in the
                                                                  // property that stores it.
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
                                                              // Taken before the body is read and kept even if the
                                                              // body is null, so a 401 without a body still
                                                              // exposes the challenge.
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
                                                  
                                                  // Final return for unmapped codes and for mapped
                                                  // codes whose body was null. Only StatusCode, and
                                                  // for 401 the challenge header, is set.
                                                  return responses;
                                              }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows unchanged, with the original stack trace, exceptions raised while
                // building the URI, query or headers.
                throw;
            }
        }

        /// <summary>
        /// The two public properties are optional filters. A null value is left out of the query
        /// entirely, while an empty string is still sent as a key with an empty value.
        /// </summary>
        public class InteractionMessageStoreMailboxAttributesRequestParameters
        {
            /// <summary>
            /// Sent as the userId query value when non-null, escaped with Uri.EscapeDataString.
            /// </summary>
            public string UserId { get; set; }
            /// <summary>
            /// Sent as the displayName query value when non-null; for example "Jo Ann" is sent as
            /// "Jo%20Ann".
            /// </summary>
            public string DisplayName { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The escaped session id forms exactly one path segment: "ab/c" becomes "ab%2Fc".
                // InvariantCulture keeps the format culture-neutral.
                var uriLiteral = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/mail/interaction-message-store-mailbox-attributes", Uri.EscapeDataString(sessionId));

                // CreateUri combines the path with the query built below, which is empty when both
                // filters are null.
                return webServiceUtility.CreateUri(uriLiteral, GetQueryString());
            }

            /// <summary>
            /// Prefixes every pair with "&amp;" and then drops the first character, so no check for
            /// a first pair is needed.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                var userId = UserId;
                // Each property is read once into a local, so the null check and the appended
                // value use the same read.
                if (userId != null)
                {
                    queryStringBuilder.AppendFormat("&userId={0}", Uri.EscapeDataString(userId));
                }
                var displayName = DisplayName;
                if (displayName != null)
                {
                    queryStringBuilder.AppendFormat("&displayName={0}", Uri.EscapeDataString(displayName));
                }
                if (queryStringBuilder.Length > 0)
                {
                    // Drops the leading "&". For example, UserId "u 1" and DisplayName "x" build
                    // "&userId=u%201&displayName=x", which returns "userId=u%201&displayName=x".
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                
                // Returned when neither filter is set, which gives a URI without query values.
                return string.Empty;
            }

            /// <summary>
            /// A new dictionary on every call. The token and cookie are added only when the session
            /// stores them as strings, and otherwise they are silently left out instead of raising
            /// an error as a missing sessionId does.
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
        /// Carries the status and at most one deserialized body. The bodies are internal, so
        /// callers use them only through the Perform methods, each of which gates its handler on
        /// StatusCode.
        /// </summary>
        public class InteractionMessageStoreMailboxAttributesResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from the challenge header; null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal InteractionMessageStoreMailboxAttributesResultDataContract Response200 { get; set; }

            /// <summary>
            /// Invokes the handler only when StatusCode is exactly 200. A null handler is ignored,
            /// and the other status-specific methods below follow the same pattern.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionMessageStoreMailboxAttributesResultDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                // Receives null when the 200 reply had no body.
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
            /// Success means any code from 200 to 299: 206 counts, 304 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }
             
            /// <summary>
            /// Runs for any 2xx code, so a 204 reply reaches this handler even though
            /// PerformIfResponseIs200 stays silent.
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
            /// Runs for every non-2xx code, including mapped codes such as 410, so a caller may see
            /// this handler and a specific one fire for the same reply.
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
            /// Handles codes without their own method. A 204 reply therefore triggers this method
            /// and PerformOnSuccessResponse, and a 404 triggers this method and
            /// PerformOnFailureResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                
                // Must match the switch cases and the status-specific methods. If a newly mapped
                // code were left out here, both its own handler and this default would run.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// Publicly settable. Changing it redirects which Perform handler runs, while the
            /// stored bodies stay as they were parsed.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
