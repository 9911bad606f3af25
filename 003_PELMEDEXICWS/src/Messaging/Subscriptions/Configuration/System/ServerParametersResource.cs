/*
 * Sends PUT and DELETE requests to a server-parameters subscription address and turns each HTTP
 * reply into a result object that callers query by status code. A request-parameter object builds
 * the address from the session's "sessionId" value and its own SubscriptionId, and builds the
 * headers from the session's CSRF token and cookie. The resource method sends the call through the
 * shared IWebServiceUtility, then a continuation records the status code and, for 400, 401, 404,
 * 410 and 500, parses the body into an ErrorDataContract. Callers then pass handlers to the
 * PerformIf and PerformOn methods, which run only when the stored status code matches.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Globalization;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.System
{
    /// <summary>
    /// Holds no per-request state, only the shared utility, so one instance can issue many calls.
    /// Each call creates its own parameters-derived address, its own header dictionary and its own
    /// result object.
    /// </summary>
    public class ServerParametersResource : IResource
    {
        /// <summary>
        /// Every address, header value and network call made by this instance passes through this
        /// object, including session values such as "sessionId", the CSRF token and the cookie.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility without checking it. Nothing is read from it until a request method
        /// runs.
        /// </summary>
        public ServerParametersResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Builds the address and headers, sends the serialized request with PUT, and returns a
        /// task whose result is filled in when the reply arrives. The returned task faults if the
        /// call faults, and a caller reads the outcome through the PerformIf methods of the result.
        /// </summary>
        public Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            // These checks run before any task exists, so a null argument throws directly from
            // this call rather than faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            int statusCode = -1;

            try
            {
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();

                // Also runs synchronously. A missing session id or SubscriptionId throws
                // ArgumentException here, before anything is sent.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The request object is serialized to JSON and sent as the PUT body along with the
                // session headers built just above.
                Task<IWebServiceResponse> webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), requestHeaders);

                // ExecuteSynchronously lets the mapping run on the thread that completes the call,
                // and TaskScheduler.Default keeps it off any scheduler the caller happens to be
                // using. CancellationToken.None means the continuation always runs, whatever state
                // the call ends in.
                return webServiceResponseTask.ContinueWith(
                    t =>
                    {
                        // A faulted call rethrows its exception, so the returned task faults as
                        // well. A cancelled call is not faulted and falls through to t.Result,
                        // which throws for a cancelled task, so that case also ends as a fault.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        else
                        {
                            // The reply is disposed when this block exits, so the status, the
                            // header and the body must all be read inside it. The result object
                            // keeps only copied values and parsed contracts.
                            using (IWebServiceResponse webServiceResponse = t.Result)
                            {
                                // The status is stored before the switch, so every path, including
                                // an empty error body, returns a result whose handlers can match
                                // on it.
                                responses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int) webServiceResponse.StatusCode;
                                // Picks the body parser by numeric status. For example, a 410
                                // reply with a JSON body sets only Response410, while a 200 reply
                                // goes to the default branch and carries nothing but the status.
                                switch (statusCode)
                                {
                                    case 404:
                                    {
                                        // The body is parsed only when it is not null. A null body
                                        // breaks out of the switch, leaving Response404 null, and
                                        // the handler later receives that null.
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response404;
                                            response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = response404;
                                            return responses;
                                        }
                                        // Leaves the switch without a return, so control passes
                                        // out of the using block and reaches the final return with
                                        // only StatusCode set.
                                        break;
                                    }
                                    case 500:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response500;
                                            response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = response500;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 400:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response400;
                                            response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = response400;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 401:
                                    {
                                        // The WWW-Authenticate header is captured before the body
                                        // is read and is kept even when the body is null. It is
                                        // the only header this method copies from a reply.
                                        responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response401;
                                            response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = response401;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 410:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response410;
                                            response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = response410;
                                            return responses;
                                        }
                                        break;
                                    }
                                    // Every status without a parser, success codes included,
                                    // returns here with no body read.
                                    default:
                                    {
                                        return responses;
                                    }
                                }
                            }
                            // Reached only when one of the error cases found a null body. The
                            // result still carries the status code from before the switch.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Holds the caller-supplied subscription id and turns it, together with session values,
        /// into the address and headers for the PUT call.
        /// </summary>
        public class CreateSubscriptionRequestParameters
        {

            /// <summary>
            /// Required. GetUri throws if it is null, and an empty string is still accepted and
            /// escaped as an empty segment.
            /// </summary>
            public String SubscriptionId
            {
                get;
                set;
            }

            /// <summary>
            /// Reads the session id from the utility, not from this object, so the session must be
            /// set up before any request is built.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {

                // The "as String" cast turns a missing value or a value of another type into null,
                // and both cases give the same ArgumentException.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;

                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = this.SubscriptionId;

                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}
				
                // Both values are percent-escaped before formatting. For example, a subscription
                // id of "a/b" becomes "a%2Fb", so it stays one path segment and cannot add another
                // level to the address.
                string path = String.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/configuration/server-parameters/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));

                // The utility combines the relative path with the query string, which is always
                // empty here, to form the full address.
                return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
            /// <summary>
            /// No query parameters are defined, so this always yields an empty string.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Returns a new dictionary on every call, so the caller may add to it without
            /// affecting later requests. Each header is included only if the session holds a string
            /// value for it, so the result can be empty.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {

                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                // The CSRF token is taken from the session under the same name it is sent with,
                // and it is left out when the session has no string value for it.
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // The session's cookie string is passed on as-is as the Cookie header.
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Result of a PUT call. StatusCode is always set by the continuation, one Response
        /// contract is set only for a matching error status with a body, and WWW_Authenticate is
        /// set only for 401.
        /// </summary>
        public class CreateSubscriptionResponses
        {

            /// <summary>
            /// Filled only on a 401 reply and left null for every other status. The value is
            /// whatever GetHeader returns for that name.
            /// </summary>
            public String WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            ///     The resource was created.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs200(Action handler)
            {
                // A null handler is ignored rather than rejected, as in every Perform method here.
                // Only an exact 200 runs this, so a 201 or 204 reply does not.
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Internal, so callers reach the parsed error only through the matching handler.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            ///     Text of status message returned 404 (any type), 400 (INVALID_ARGUMENTS), or 410 (OBJECT_EXPIRED).The typical status value is an HTTP error name such as "Not Found" or "Bad Request."
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                // The handler can receive null when the 404 reply had no body.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            ///     The server encountered an unexpected error.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            ///     An invalid request was specified.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            ///     The requestor is not authenticated.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            ///     The session has expired or is invalid.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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
            /// Treats the whole 2xx range as success. For example, 204 gives true, while 302 and
            /// the default value 0 give false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int) statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            ///     Performs the provided action if the result status code is success
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Runs for any 2xx code, so it can fire together with PerformIfResponseIs200 or
                // PerformDefault, for example on a 201.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            ///     Performs the provided action if the result status code is failure
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Anything outside 2xx counts as failure, including redirects and an unset status
                // of 0.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            ///     Performs the provided action if the result status code was anyting other than the defined ones
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Handles statuses with no dedicated method. For example, 403 or 201 reaches the
                // handler, while 200 and the five error codes return early.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            ///     The response's status code.
			/// </summary>
            public HttpStatusCode StatusCode 
            {
                // The setter is public, so a caller can change the status after the fact, and
                // every Perform method reads whatever value is current. A result that is never
                // filled keeps the enum default of 0.
                get;
                set;
            }
        }

        /// <summary>
        /// Works like CreateSubscription, with the same parsing and fault handling, but sends
        /// DELETE with no body and needs only the request parameters.
        /// </summary>
        public Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            // Validation is synchronous, so a null argument throws before any task is returned.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            int statusCode = -1;

            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();

                // Can throw ArgumentException synchronously when the session id or SubscriptionId
                // is missing.
                Uri uri = requestParameters.GetUri(_WebServiceUtility);
                IDictionary<string, object> requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A null body means only the address and the session headers identify what to
                // delete.
                Task<IWebServiceResponse> webServiceResponseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, requestHeaders);

                // Same continuation options as the PUT path: it runs on the completing thread
                // under the default scheduler and is never skipped.
                return webServiceResponseTask.ContinueWith(
                    t =>
                    {
                        // Faulted and cancelled calls both end as a faulted returned task, the
                        // cancelled case through t.Result.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }
                        else
                        {
                            // Disposal happens at the end of this block, after the status, the
                            // header and the body have been read.
                            using (IWebServiceResponse webServiceResponse = t.Result)
                            {
                                responses.StatusCode = webServiceResponse.StatusCode;
                                statusCode = (int) webServiceResponse.StatusCode;
                                // For example, a 204 reply goes to the default branch and returns
                                // with only its status.
                                switch (statusCode)
                                {
                                    case 404:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        // A null body leaves Response404 null and falls through to
                                        // the final return.
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response404;
                                            response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response404 = response404;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 500:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response500;
                                            response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response500 = response500;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 400:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response400;
                                            response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response400 = response400;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 401:
                                    {
                                        // Captured before the body is read, as in the PUT path.
                                        responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response401;
                                            response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response401 = response401;
                                            return responses;
                                        }
                                        break;
                                    }
                                    case 410:
                                    {
                                        string responseContent = webServiceResponse.ReadResponseAsString();
                                        if (responseContent != null)
                                        {
                                        
                                            PELMEDEX.ICWS.Common.ErrorDataContract response410;
                                            response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent);
                                            responses.Response410 = response410;
                                            return responses;
                                        }
                                        break;
                                    }
                                    // Success codes and any status without a parser end here with
                                    // no body read.
                                    default:
                                    {
                                        return responses;
                                    }
                                }
                            }
                            // Reached only when an error case found no body.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Same address and headers as the create parameters, since both calls target the same
        /// subscription path.
        /// </summary>
        public class DeleteSubscriptionRequestParameters
        {

            public String SubscriptionId
            {
                get;
                set;
            }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {

                // A non-string or missing session value becomes null and throws below.
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as String;

                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = this.SubscriptionId;

                if (subscriptionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
				}
				
                // Escaping keeps a session id or subscription id containing reserved characters
                // inside its own segment.
                string path = String.Format(CultureInfo.InvariantCulture,
                    "/icws/{0}/messaging/subscriptions/configuration/server-parameters/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(subscriptionId));

                // The query is always empty for this call.
                return webServiceUtility.CreateUri(path, GetQueryString());
			}
			
            private string GetQueryString()
            {
                return String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {

                // A new dictionary is returned on each call, holding only the headers the session
                // has string values for.
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                string csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as String;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Result of a DELETE call, which mirrors the create result except that its own success
        /// code is 204.
        /// </summary>
        public class DeleteSubscriptionResponses
        {

            public String WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            ///     The resource was deleted.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Only an exact 204 runs this, so a 200 reply to a delete goes to PerformDefault
                // instead.
                if (StatusCode != HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            ///     Text of status message returned 404 (any type), 400 (INVALID_ARGUMENTS), or 410 (OBJECT_EXPIRED).The typical status value is an HTTP error name such as "Not Found" or "Bad Request."
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                // Receives null when the 404 reply carried no body.
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            ///     The server encountered an unexpected error.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            ///     An invalid request was specified.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            ///     The requestor is not authenticated.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            ///     The session has expired or is invalid.
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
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

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int) statusCode;
                // The whole 2xx range counts as success, not only the 204 this resource defines.
                return code >= 200 && code < 300;
            }

            /// <summary>
            ///     Performs the provided action if the result status code is success
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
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

            /// <summary>
            ///     Performs the provided action if the result status code is failure
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Fires for non-2xx codes and for an unset status of 0.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            ///     Performs the provided action if the result status code was anyting other than the defined ones
			/// </summary>
			/// <param name="handler">The handler that will be called when the specified response is returned.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Here 204 takes the place of 200, so for example a 200 or 403 reply to a delete
                // reaches this handler.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler(StatusCode);
            }

            /// <summary>
            ///     The response's status code.
			/// </summary>
            public HttpStatusCode StatusCode 
            {
                // Public settable, with a default of 0 until the continuation assigns it.
                get;
                set;
            }
        }

    }
}
