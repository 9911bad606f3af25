/*
 * Posts an AssignMembershipArgumentDataContract, serialized to JSON, to the assign-membership path
 * of one access control group and wraps the reply in an AssignMembershipResponses object.
 * AssignMembership checks both arguments, takes the URI and headers from
 * AssignMembershipRequestParameters, and calls the shared IWebServiceUtility. A continuation then
 * reads the status code, parses any body into the matching typed property and disposes the
 * response. The session id, CSRF token and cookie come from the utility's session parameters. The
 * group id, object type and optional transaction id come from the parameters object. Callers pick
 * their handling through the PerformIf... and PerformOn... methods of the result.
 */
namespace PELMEDEX.ICWS.Configuration.People.AccessControlGroups
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;
    
    public class AssignMembershipResource : IResource
    {
        /// <summary>
        /// Shared by every call from this instance; it holds the session state that both GetUri and
        /// GetHeaderParameters read.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
        
        public AssignMembershipResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Both null checks and the URI checks throw directly from this method, before any request
        /// is sent. Only the outcome of the HTTP call itself travels through the returned task.
        /// </summary>
        public Task<AssignMembershipResponses> AssignMembership(AssignMembershipRequestParameters requestParameters, AssignMembershipArgumentDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Checked before the URI is built, so a null body is reported even when the parameters
            // are also incomplete.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Assigned from the response inside the continuation before the switch uses it.
            var statusCode = -1;
            var uri = requestParameters.GetUri(_WebServiceUtility);
            var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
            // The request is serialized here, on the caller's thread and before CallAsync, so a
            // serialization error throws from AssignMembership rather than faulting the task.
            var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headers);

            // Runs on the thread that finishes the call where possible and on the default
            // scheduler otherwise, never on a captured context. The continuation cannot be
            // cancelled by a token.
            return task.ContinueWith(t =>
            {
                if (t.IsFaulted)
                {
                    // Throwing here makes the returned task fault, so callers never receive a
                    // response object for a failed call.
                    throw t.Exception ?? new Exception("Unable to execute web service call");
                }

                // Reading Result on a cancelled call throws, and that faults the returned task
                // too.
                var response = t.Result;
                var responses = new AssignMembershipResponses();

                try
                {
                    // Set first, so StatusCode is available to every Perform method even when no
                    // body is parsed.
                    responses.StatusCode = response.StatusCode;
                    statusCode = (int)response.StatusCode;

                    // For 200, 400, 401, 403, 410 and 500 the body is parsed into the property for
                    // that code. A null body breaks to the final return with the property unset.
                    // For example, a 409 returns with just StatusCode filled in.
                    switch (statusCode)
                    {
                        case 200:
                        {
                            var responseBody = response.ReadResponseAsString();

                            if (responseBody != null)
                            {
                                // The body must be read and parsed now, because the finally block
                                // disposes the response before the caller sees the result.
                                var responseObject = AssignMembershipResultDataContract.CreateFromJson(responseBody);
                                responses.Response200 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 400:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response400 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 403:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response403 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 500:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response500 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 401:
                        {
                            // The WWW-Authenticate value is stored before the body is read, so it
                            // is kept even when the 401 carries no body.
                            responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response401 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                        case 410:
                        {
                            var responseBody = response.ReadResponseAsString();
                            if (responseBody != null)
                            {
                                var responseObject = ErrorDataContract.CreateFromJson(responseBody);
                                responses.Response410 = responseObject;
                                
                                return responses;
                            }
                            break;
                        }
                    }

                    // Shared exit for unhandled codes and for handled codes whose body came back
                    // null.
                    return responses;
                }
                finally
                {
                    // Runs after every path through the switch, including a parse exception, and
                    // skips disposal when the call produced no response object.
                    if (response != null)
                    {
                        response.Dispose();
                    }
                }
            }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
        }

        public class AssignMembershipRequestParameters
        {
            /// <summary>
            /// Required: GetUri throws if this is null.
            /// </summary>
            public string Id { get; set; }
            
            /// <summary>
            /// Required as the last path segment; GetUri throws if this is null.
            /// </summary>
            public string ObjectType { get; set; }
            
            /// <summary>
            /// Optional: sent as the PELMEDEX-ICWS-Transaction-Id header only when not null.
            /// </summary>
            public string PELMEDEX_ICWS_Transaction_Id { get; set; }
            
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A session value that is absent or not a string fails the 'as string' cast and is
                // rejected.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // The checks run in the order sessionId, id, objectType, so only the first missing
                // value is named in the exception.
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                var objectType = ObjectType;
                if (objectType == null)
                {
                    throw new ArgumentException("Value for required parameter 'objectType' was missing or of the wrong type.", "objectType");
                }
                
                // Each segment is escaped separately. Id "g 1" becomes "g%201", and a "/" inside
                // any value becomes "%2F", so it cannot add extra path segments.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups/{1}/{2}/assign-membership", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id), Uri.EscapeDataString(objectType));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            private string GetQueryString()
            {
                // No query parameters apply to this call.
                return String.Empty;
            }
            
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Each header is included only when its source value is a non-null string. Absent
                // values are omitted, not sent empty.
                IDictionary<string, object> headers = new Dictionary<string, object>();

                var headerShimApiTokenHeader = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (headerShimApiTokenHeader != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = headerShimApiTokenHeader;
                }
                
                var cookieCookieHeader = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieCookieHeader != null)
                {
                    headers["Cookie"] = cookieCookieHeader;
                }
                
                // Unlike the other two headers, this value comes from the caller's parameters
                // rather than the session.
                var iNINICWSTransactionIdHeader = PELMEDEX_ICWS_Transaction_Id;
                if (iNINICWSTransactionIdHeader != null)
                {
                    headers["PELMEDEX-ICWS-Transaction-Id"] = iNINICWSTransactionIdHeader;
                }

                return headers;
            }
        }

        /// <summary>
        /// Holds the parsed payload for whichever handled status code arrived. The other slots stay
        /// null.
        /// </summary>
        public class AssignMembershipResponses
        {
            public string WWW_Authenticate { get; internal set; }

            internal AssignMembershipResultDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler only when StatusCode is exactly 200. The contract it receives is
            /// null if the 200 body was null. A null handler does nothing.
            /// </summary>
            public void PerformIfResponseIs200(Action<AssignMembershipResultDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler(Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Fires only for 400. A 4xx code without its own method, such as 404, is left to
            /// PerformOnFailureResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Forbidden)
                {
                    return;
                }

                handler(Response403);
            }

            internal ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Fires only for 401. WWW_Authenticate is filled for this code even when this payload
            /// is null.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null || StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// Success means 200 through 299 inclusive. For example, 201 counts, while 300 and 199
            /// do not.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx code, even one that has no typed handler, such as 204.
            /// </summary>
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

            /// <summary>
            /// Fires for every code outside 2xx, overlapping with the typed error handlers. A 403
            /// reaches both this method and PerformIfResponseIs403.
            /// </summary>
            public void PerformOnFailureResponse(Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires only for codes outside the six with typed handlers. For example, 204 and 404
            /// reach it, and 200 and 410 do not.
            /// </summary>
            public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK
                    || StatusCode == global::System.Net.HttpStatusCode.BadRequest
                    || StatusCode == global::System.Net.HttpStatusCode.Forbidden
                    || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
                    || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
                    || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            /// An unassigned value stays 0, which counts as failure and also reaches
            /// PerformDefault.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
