/*
 * Marks one conversation post as read by sending a PUT through an injected web service utility,
 * then wraps the HTTP outcome in a response object that callers branch on.
 * ConversationMarkPostRead asks the request parameters for the URI and headers, which read session
 * values (session id, CSRF token, cookie) from the utility. It then issues the call and attaches a
 * continuation that records the status code and parses a JSON error body for 400, 401, 403, 404,
 * 410 and 500. The caller then inspects the returned ConversationMarkPostReadResponses through its
 * PerformIf and PerformOn methods, each of which tests StatusCode before calling its handler.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Interactions.Conversation.Posts
{
    public class ReadResource: IResource
    {
        /// <summary>
        /// Used for session lookups, URI creation and the HTTP call itself; the constructor stores
        /// it without a null check, so a null value only fails once a request is made.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ReadResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Validation errors are thrown synchronously, before any task exists: a null argument, or
        /// an ArgumentException from GetUri when the session id, InteractionId or
        /// ConversationPostId is null. Network faults surface only through the returned task.
        /// </summary>
        public Task<ConversationMarkPostReadResponses> ConversationMarkPostRead(ConversationMarkPostReadRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            // Captured by the continuation and assigned there, so its value is only meaningful
            // inside the lambda's switch.
            var statusCode = -1;
            
            try
            {
                // Created before the call and captured by the continuation, so every path of the
                // lambda returns this same instance.
                var responses = new ConversationMarkPostReadResponses();

                
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                                
                // The body is null; the request carries only the path and whatever session headers
                // were found.
                var webServiceResponse = _WebServiceUtility.CallAsync(uri, "PUT", null, headers);

                // ExecuteSynchronously with TaskScheduler.Default makes the continuation run on
                // the thread that completes the call, regardless of any ambient scheduler.
                // CancellationToken.None means the continuation is never skipped.
                return webServiceResponse.ContinueWith(t =>
                {
                    // Throwing the AggregateException inside the continuation faults the returned
                    // task with that exception nested inside another AggregateException.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block ends, so every body must be read
                    // and parsed before the lambda returns.
                    using (var response = t.Result)
                    {
                        // Set before the switch, so the Perform methods work even when no body is
                        // parsed.
                        responses.StatusCode = response.StatusCode;

                        statusCode = (int)response.StatusCode;

                        // For each listed error status, a non-null body is parsed into the
                        // matching ResponseNNN property. For example, a 404 with a null body
                        // breaks out, Response404 stays null, and a PerformIfResponseIs404 handler
                        // receives null.
                        switch (statusCode)
                        {
                            
                            case (int)HttpStatusCode.NotFound:

                                var reader404 = response.ReadResponseAsString();
                                if (reader404 != null)
                                {
                                    var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(reader404);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            
                            case (int)HttpStatusCode.Forbidden:

                                var reader403 = response.ReadResponseAsString();
                                if (reader403 != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(reader403);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            
                            case (int)HttpStatusCode.BadRequest:

                                var reader400 = response.ReadResponseAsString();
                                if (reader400 != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(reader400);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            
                            case (int)HttpStatusCode.Unauthorized:

                                // Read before the body check, so the challenge header is kept even
                                // when the 401 body is null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var reader401 = response.ReadResponseAsString();
                                if (reader401 != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(reader401);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            
                            case (int)HttpStatusCode.Gone:

                                var reader410 = response.ReadResponseAsString();
                                if (reader410 != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(reader410);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                            
                            case (int)HttpStatusCode.InternalServerError:

                                var reader500 = response.ReadResponseAsString();
                                if (reader500 != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(reader500);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            
                            // Every other status, including 200, returns with only StatusCode set.
                            default:
                                return responses;
                        }
                    }

                    // Reached only when an error status had a null body.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                    // Only exceptions raised before the task is returned reach this handler; the
                    // bare throw preserves their stack trace.
                    throw;
            }
        }
        
        public class ConversationMarkPostReadRequestParameters
        {
            
            public String InteractionId { get; set; }
            
            public String ConversationPostId { get; set; }


            /// <summary>
            /// Checks are made in order: session id, then interaction id, then post id. A session
            /// value that is not a string is treated like a missing one, because the as cast yields
            /// null. Each segment is escaped, so an id such as a/b becomes a%2Fb and stays a single
            /// path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                if (InteractionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'interactionId' was missing or of the wrong type.", "interactionId");
                }
                
                if (ConversationPostId == null)
                {
                    throw new ArgumentException("Value for required parameter 'conversationPostId' was missing or of the wrong type.", "conversationPostId");
                }
                
                var uri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/interactions/{1}/conversation/posts/{2}/read",Uri.EscapeDataString(sessionId),Uri.EscapeDataString(InteractionId),Uri.EscapeDataString(ConversationPostId));
                // Always empty for this endpoint, so CreateUri receives no query parameters.
                var queryString = GetQueryString();

                return webServiceUtility.CreateUri(uri, queryString);
            }
            
            private string GetQueryString()
            {
                return string.Empty;
            }


            /// <summary>
            /// A header is added only when its session value exists and is a string; missing values
            /// are left out rather than sent empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                
                var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iNINICWSCSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }

                return headers;
            }
        }


        public class ConversationMarkPostReadResponses
        {
            
            /// <summary>
            /// Filled only for a 401 response; it stays null for every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Matches exactly 200, not other 2xx codes, and passes no body because none is parsed.
            /// </summary>
            public void PerformIfResponseIs200(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
            
                handler();
            }

            /// <summary>
            /// Null unless the status was 404 and the body was non-null; the same rule holds for
            /// each ResponseNNN property below.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
            
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
            
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
            
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
            
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
            
                handler(Response410);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                
                if(StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
            
                handler(Response500);
            }



            /// <summary>
            /// Treats 200 through 299 as success: 204 gives true, 300 gives false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return ((int)statusCode >= 200 && (int)statusCode < 300);
            }
            
            /// <summary>
            /// Exactly one of PerformOnSuccessResponse and PerformOnFailureResponse calls its
            /// handler for a given StatusCode.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }
            
            /// <summary>
            /// Calls the handler only for statuses that none of the PerformIfResponseIs methods
            /// cover, such as 204 or 409. This lets a caller combine the specific handlers with one
            /// catch-all handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
            
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                        return;
                }
            
                handler(StatusCode);
            }

            /// <summary>
            /// The setter is public, so the Perform methods act on whatever value is current when
            /// they are called, not necessarily the code the server returned.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
