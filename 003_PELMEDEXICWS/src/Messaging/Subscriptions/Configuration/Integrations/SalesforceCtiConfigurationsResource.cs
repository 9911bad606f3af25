/*
 * Sends PUT and DELETE calls through an injected IWebServiceUtility to the session-scoped path
 * /icws/{sessionId}/messaging/subscriptions/configuration/salesforce-cti-configurations/{subscriptionId},
 * and turns each HTTP reply into a typed result object. Each operation asks its request-parameter
 * class for the URI and headers. These come from session parameters held by the utility plus the
 * caller's SubscriptionId. The operation then starts the call and attaches a continuation that
 * reads the status code. For 400, 401, 404, 410 and 500 the continuation parses any JSON body into
 * an ErrorDataContract and stores it on the result. The caller then picks a branch by passing
 * callbacks to the Perform methods, each of which runs only when the stored status matches.
 */
namespace PELMEDEX.ICWS.Messaging.Subscriptions.Configuration.Integrations
{
    /// <summary>
    /// Holds no state beyond the injected utility, so one instance can make any number of calls,
    /// and each call builds its own result object.
    /// </summary>
    public class SalesforceCtiConfigurationsResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Supplies session parameters, builds URIs and carries out HTTP calls; every request made
        /// by this class goes through it.
        /// </summary>
        readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        public SalesforceCtiConfigurationsResource(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility) 
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Sends the subscription contract as a JSON body in a PUT and returns a task whose result
        /// records the status code and, for the listed error codes, any parsed error body. Null
        /// arguments, and a missing sessionId or SubscriptionId raised from GetUri, throw
        /// synchronously from this method instead of faulting the returned task.
        /// </summary>
        public global::System.Threading.Tasks.Task<CreateSubscriptionResponses> CreateSubscription(CreateSubscriptionRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.ConfigObjectSubscriptionDataContract request)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            if (request == null)
            {
                throw new global::System.ArgumentNullException("request");
            }
            
            int statusCode = -1;
            try
            {
                CreateSubscriptionResponses responses = new CreateSubscriptionResponses();
                
                // The URI and headers are built before the call starts, so a missing session value
                // stops the request from being sent at all.
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The responses object created above is captured by the continuation and filled in
                // there, so it is only complete once the returned task finishes.
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> wsResponse = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // ExecuteSynchronously with the default scheduler lets the mapping run on the
                // thread that completes the web call without capturing a synchronization context;
                // CancellationToken.None means the continuation cannot be cancelled on its own.
                return wsResponse.ContinueWith(t =>
                {
                    // Rethrowing t.Exception, which is an AggregateException, faults the returned
                    // task, so awaiting it yields an AggregateException wrapping the original one.
                    // A cancelled call passes this check, and reading t.Result below then throws,
                    // which also faults the returned task.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    
                    // The response is disposed when the switch returns, so every branch reads the
                    // body and headers before it leaves the block.
                    using (PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        
                        // Only the codes listed here add data to the result; any other code, such
                        // as 403 or 201, falls to default and leaves just StatusCode set.
                        switch (statusCode)
                        {
                            // A 200 needs no body read, so the result carries only its status.
                            case 200:
                            {
                                return responses;
                            }
                                
                            case 404:
                            {
                                string json = response.ReadResponseAsString();
                                // With no body, Response404 stays null, yet PerformIfResponseIs404
                                // still calls its handler, passing null.
                                if (json == null)
                                {
                                    return responses;
                                }

                                // The same parse pattern repeats for 500, 400, 401 and 410, each
                                // storing into its own property. If CreateFromJson throws, that
                                // exception faults the returned task.
                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response404 = contract;
                                
                                return responses;
                            }
                            
                            case 500:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response500 = contract;
                                
                                return responses;
                            }
                            
                            case 400:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response400 = contract;
                                
                                return responses;
                            }
                            
                            case 401:
                            {
                                // The header is captured before the body check, so it is kept even
                                // when the 401 reply has no body. It is the only response header
                                // this method records.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response401 = contract;
                                
                                return responses;
                            }
                            
                            case 410:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response410 = contract;
                                
                                return responses;
                            }
                            
                            // Unlisted codes, including other 2xx values, return without the body
                            // being read; callers see them through PerformDefault or the success
                            // and failure helpers.
                            default:
                                return responses;
                        }
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// Sends a DELETE with no body for the subscription named in requestParameters and maps the
        /// reply as CreateSubscription does, except that the expected success code is 204 instead
        /// of 200. A 200 here therefore reaches the default branch and is seen only through
        /// PerformDefault and PerformOnSuccessResponse.
        /// </summary>
        public global::System.Threading.Tasks.Task<DeleteSubscriptionResponses> DeleteSubscription(DeleteSubscriptionRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
            try
            {
                DeleteSubscriptionResponses responses = new DeleteSubscriptionResponses();
                
                global::System.Uri uri = requestParameters.GetUri(_WebServiceUtility);
                global::System.Collections.Generic.IDictionary<string, object> headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // A null body is passed because only the URI and headers identify the subscription
                // to remove.
                global::System.Threading.Tasks.Task<PELMEDEX.WebServices.Core.IWebServiceResponse> wsResponse = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                return wsResponse.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                    }
                    
                    using (PELMEDEX.WebServices.Core.IWebServiceResponse response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        
                        switch (statusCode)
                        {
                            // 204 is the only status taken as the expected success of a delete; no
                            // body is read for it.
                            case 204:
                            {
                                return responses;
                            }
                                
                            case 404:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response404 = contract;
                                
                                return responses;
                            }
                            
                            case 500:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response500 = contract;
                                
                                return responses;
                            }
                            
                            case 400:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response400 = contract;
                                
                                return responses;
                            }
                            
                            // As for create, the header is kept even when the 401 body is empty.
                            case 401:
                            {
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response401 = contract;
                                
                                return responses;
                            }
                            
                            case 410:
                            {
                                string json = response.ReadResponseAsString();
                                if (json == null)
                                {
                                    return responses;
                                }

                                PELMEDEX.ICWS.Common.ErrorDataContract contract = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                responses.Response410 = contract;
                                
                                return responses;
                            }
                            
                            default:
                                return responses;
                        }
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }

        }


        /// <summary>
        /// Carries the caller-supplied part of a create request. The session part is read from the
        /// utility each time the URI is built, so an instance always uses the current session
        /// values.
        /// </summary>
        public class CreateSubscriptionRequestParameters 
        {
            /// <summary>
            /// Required: GetUri throws ArgumentException if this is null. An empty string passes
            /// the check and yields a path ending in a slash.
            /// </summary>
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Checks sessionId first, then SubscriptionId, so when both are missing the exception
            /// names sessionId. The session value must be stored as a string; any other type counts
            /// as missing because the as-cast yields null.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                // Both values are escaped as URI data, so a subscription id such as a/b becomes
                // a%2Fb and stays a single path segment. InvariantCulture keeps the formatting
                // independent of the thread culture.
                string uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/salesforce-cti-configurations/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(subscriptionId));

                // The relative path and query string go to the utility, which produces the Uri
                // that CallAsync is given.
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            /// <summary>
            /// This endpoint takes no query parameters, so the query part is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary per call, so adding entries to the result does not affect
            /// later requests. Either header is left out, not sent empty, when its session value is
            /// absent or not a string; with neither present the dictionary is empty.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.Collections.Generic.IDictionary<string, object> parameters = new global::System.Collections.Generic.Dictionary<string, object>();
                
                // Used for automatic Cross-Site Request Forgery (XSRF) protection
                string token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = token;
                }
                
                // The cookie is copied only when it is stored as a string, the same rule as the
                // token above.
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }
                
                return parameters;
            }

        }

        /// <summary>
        /// Result of CreateSubscription. StatusCode is set whenever the task completes without
        /// fault, while each ResponseNNN property is filled only for its own status and only when a
        /// body was present. Several helpers can match the same status: a 404, for example, fires
        /// both PerformIfResponseIs404 and PerformOnFailureResponse.
        /// </summary>
        public class CreateSubscriptionResponses
        {
            /// <summary>
            /// Set only for a 401 reply, from the WWW-Authenticate header; it stays null for every
            /// other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Runs the handler only for an exact 200; other 2xx codes such as 201 do not match, so
            /// use PerformOnSuccessResponse to cover the whole range. A null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Internal, so callers reach the parsed error only through the matching callback. It
            /// may be null even for a 404 when the body was empty.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Passes Response404 to the handler, which must accept null because an empty 404 body
            /// leaves it unset.
            /// </summary>
            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// Treats the whole range 200 to 299 as success: 204 gives true, while 199 and 300 give
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;

                return value >= 200 && value < 300;
            }

            /// <summary>
            /// Fires for any 2xx status and passes that status along, so one handler can tell 200
            /// from 201.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires for every status outside 2xx, including 3xx codes and codes that have their
            /// own PerformIfResponseIs helper, so it can run alongside one of those.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Catch-all for statuses not handled by any PerformIfResponseIs helper above. A 403 or
            /// a 201 runs this handler, while a 404 does not.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must stay in step with the switch in CreateSubscription and the
                // PerformIfResponseIs methods; a code added there but not here would fire both its
                // own helper and this one.
                if (StatusCode != global::System.Net.HttpStatusCode.OK &&
                    StatusCode != global::System.Net.HttpStatusCode.NotFound &&
                    StatusCode != global::System.Net.HttpStatusCode.InternalServerError &&
                    StatusCode != global::System.Net.HttpStatusCode.BadRequest &&
                    StatusCode != global::System.Net.HttpStatusCode.Unauthorized &&
                    StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The public setter lets a caller change the value; every Perform method reads the
            /// current value, not necessarily the one set from the web response.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Same shape as CreateSubscriptionRequestParameters and builds the identical path; only
        /// the HTTP verb chosen by DeleteSubscription differs.
        /// </summary>
        public class DeleteSubscriptionRequestParameters 
        {
            public string SubscriptionId { get; set; }

            /// <summary>
            /// Same order of checks as the create variant: a missing sessionId is reported before a
            /// missing SubscriptionId.
            /// </summary>
            internal global::System.Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                string sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string subscriptionId = SubscriptionId;
                if (subscriptionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'subscriptionId' was missing or of the wrong type.", "subscriptionId");
                }

                string uri = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/messaging/subscriptions/configuration/salesforce-cti-configurations/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(subscriptionId));

                return webServiceUtility.CreateUri(uri, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            /// <summary>
            /// Forwards the same optional CSRF token and cookie as the create request, so a change
            /// to the header rules must be made in both classes.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                global::System.Collections.Generic.IDictionary<string, object> parameters = new global::System.Collections.Generic.Dictionary<string, object>();
                
                // Used for automatic Cross-Site Request Forgery (XSRF) protection
                string token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (token != null)
                {
                    parameters["PELMEDEX-ICWS-CSRF-Token"] = token;
                }
                
                string cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    parameters["Cookie"] = cookie;
                }
                
                return parameters;
            }

        }

        /// <summary>
        /// Result of DeleteSubscription, with the same fields and helpers as
        /// CreateSubscriptionResponses except that 204 takes the place of 200 as the expected
        /// success.
        /// </summary>
        public class DeleteSubscriptionResponses
        {
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Matches only 204; a DELETE answered with 200 skips this handler but still reaches
            /// PerformOnSuccessResponse and PerformDefault.
            /// </summary>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NoContent)
                {
                    return;
                }

                handler();
            }

            /// <summary>
            /// Null when the 404 reply had no body; otherwise it holds the error parsed in
            /// DeleteSubscription.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
                {
                    return;
                }

                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }

                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }

                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }

                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }

                handler(Response410);
            }

            /// <summary>
            /// Same 200 to 299 range test as in CreateSubscriptionResponses.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                int value = (int)statusCode;

                return value >= 200 && value < 300;
            }

            /// <summary>
            /// Fires for any 2xx status, so a delete answered with 200 or 204 reaches this handler.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Fires for every non-2xx status, alongside any matching PerformIfResponseIs helper.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Catch-all for statuses without their own helper here; because 204 replaces 200 in
            /// the list, a 200 reply runs this handler.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Must stay in step with the switch in DeleteSubscription and the
                // PerformIfResponseIs methods of this class.
                if (StatusCode != global::System.Net.HttpStatusCode.NoContent &&
                    StatusCode != global::System.Net.HttpStatusCode.NotFound &&
                    StatusCode != global::System.Net.HttpStatusCode.InternalServerError &&
                    StatusCode != global::System.Net.HttpStatusCode.BadRequest &&
                    StatusCode != global::System.Net.HttpStatusCode.Unauthorized &&
                    StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Copied from the web response in the DeleteSubscription continuation and read by
            /// every Perform method at the time it is called.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
