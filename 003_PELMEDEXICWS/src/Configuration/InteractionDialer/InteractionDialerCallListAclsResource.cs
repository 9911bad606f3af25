/*
 * Wraps two GET calls for dialer call-list ACLs: one lists the collection and one fetches a single
 * entry by id. Each call method asks its request-parameter object for a URI and a header
 * dictionary, both drawn from the shared IWebServiceUtility session values, then sends the request
 * through that utility. A continuation reads the status code and parses the JSON body into the
 * typed slot for that code. The caller then gets a responses object and dispatches on it through
 * the PerformIf, PerformOn and PerformDefault handler methods.
 */
namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    /// <summary>
    /// Holds one IWebServiceUtility and hands it to each request-parameter object, so every call on
    /// an instance uses whatever session values that utility holds when the call is made.
    /// </summary>
    public class InteractionDialerCallListAclsResource : global::PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// Supplies session values, URI construction and transport for both call methods.
        /// </summary>
        private readonly global::PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// The utility is stored without a null check, so a null value first fails when a call
        /// method reaches GetUri.
        /// </summary>
        public InteractionDialerCallListAclsResource(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Every property is optional, and a null property is left out of the request entirely.
        /// Range goes out as a header, while the other four properties become query-string values.
        /// </summary>
        public class GetInteractionDialerCallListAclsRequestParameters
        {
            public global::PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }
            /// <summary>
            /// Reads sessionId with an `as string` cast, so a missing value and a non-string value
            /// both raise the same ArgumentException. The id is escaped into the path so that
            /// characters such as '/' cannot create extra path segments; for example, "a/b" becomes
            /// "/icws/a%2Fb/configuration/interaction-dialer-call-list-acls".
            /// </summary>
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
    
                // InvariantCulture keeps the formatted path independent of the current thread
                // culture.
                var endpoint = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-call-list-acls", global::System.Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(endpoint, GetQueryString());
            }
            /// <summary>
            /// Each present value is appended with a leading '&amp;' and escaped. Only null is
            /// skipped, so an empty Select still produces "select=".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
    
                var select = Select;
                if (select != null)
                    queryStringBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
                var where = Where;
                if (where != null)
                    queryStringBuilder.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(where));
                var orderBy = OrderBy;
                if (orderBy != null)
                    queryStringBuilder.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(orderBy));
                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
                // Drops the first '&'. For example, Select "id" plus OrderBy "name" builds
                // "&select=id&orderBy=name", which becomes "select=id&orderBy=name"; with no
                // values set, the result is the empty string.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }
            /// <summary>
            /// Builds a fresh dictionary on each call. A session header is added only when its
            /// value is present and is a string; any other value type is silently omitted.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
    
                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(PELMEDEX_ICWS_CSRF_Token != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(cookie != null)
                    headerParameters["Cookie"] = cookie;
    
                // The RangeParameter object is placed in the dictionary as-is, so the utility
                // decides how it is written as a header.
                var range = Range;
                if (range != null)
                    headerParameters["Range"] = range;
    
                return headerParameters;
            }
        }

        /// <summary>
        /// Filled by the continuation in GetInteractionDialerCallListAcls. StatusCode is set for
        /// every completed response, but at most one ResponseNNN slot is filled. The body slots are
        /// internal, so callers reach them only through the handler methods.
        /// </summary>
        public class GetInteractionDialerCallListAclsResponses
        {
            /// <summary>
            /// Content_Range is set only on a 200 response, and WWW_Authenticate only on a 401.
            /// </summary>
            public string Content_Range { get; internal set; }
            public string WWW_Authenticate { get; internal set; }
    internal InteractionDialerCallListAclsDataContract Response200 {get; set;}
    
    /// <summary>
    /// The handler runs whenever the status is 200. If the body read returned null, Response200
    /// stays null and the handler receives null.
    /// </summary>
    public void PerformIfResponseIs200(global::System.Action<InteractionDialerCallListAclsDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.OK)
            return;
    
        handler(Response200);
    }
    /// <summary>
    /// All error statuses share ErrorDataContract, and each status has its own slot and handler.
    /// </summary>
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}
    
    public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
            return;
    
        handler(Response400);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}
    
    public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
            return;
    
        handler(Response500);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}
    
    public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
            return;
    
        handler(Response401);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}
    
    public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.Gone)
            return;
    
        handler(Response410);
    }
    
        /// <summary>
        /// Counts only the 2xx range as success; for example, 204 counts as success and 304 counts
        /// as failure.
        /// </summary>
        private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
    {
        var statusCodeValue = (int)statusCode;
        return statusCodeValue >= 200
           && statusCodeValue < 300;
    }
    
    /// <summary>
    /// PerformOnSuccessResponse and PerformOnFailureResponse split on the same test, so exactly one
    /// of them fires for any status.
    /// </summary>
    public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
    {
        if (handler == null)
            return;
        if (IsSuccessStatusCode(StatusCode))
            handler(StatusCode);
    }
    public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
    {
        if (handler == null)
            return;
        if (!IsSuccessStatusCode(StatusCode))
            handler(StatusCode);
    }
    /// <summary>
    /// Fires only for statuses that have no dedicated slot here. A 404 lands here, and so does a
    /// 201, which also triggers PerformOnSuccessResponse because it is in the 2xx range.
    /// </summary>
    public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
    {
        if (handler == null)
            return;
        if(StatusCode == global::System.Net.HttpStatusCode.OK
           || StatusCode == global::System.Net.HttpStatusCode.BadRequest
           || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
           || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
           || StatusCode == global::System.Net.HttpStatusCode.Gone
          )
            return;
        
        handler(StatusCode);
    }
        /// <summary>
        /// Stays at the enum default of 0 until the continuation copies in the real status.
        /// </summary>
        public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>Gets the ACLs for the InteractionDialerCallList.</summary>
        public global::System.Threading.Tasks.Task<GetInteractionDialerCallListAclsResponses> GetInteractionDialerCallListAcls(GetInteractionDialerCallListAclsRequestParameters requestParameters)
        {
        // This check runs before any task is created, so a null argument throws from the call
        // itself rather than faulting the returned task.
        if (requestParameters == null)
            throw new global::System.ArgumentNullException("requestParameters");
        // Starts at -1 and is overwritten inside the continuation with the numeric status that the
        // switch dispatches on.
        var statusCode = -1;
        try
        {
            // Created before the request and captured by the continuation, which fills it in and
            // returns it as the task result.
            var responses = new GetInteractionDialerCallListAclsResponses();
            var webServiceUtility = _WebServiceUtility;
            // A missing sessionId throws here, synchronously, before any request is sent.
            var uri = requestParameters.GetUri(webServiceUtility);
            var headerParameters = requestParameters.GetHeaderParameters(webServiceUtility);
            // Passes a null body because a GET sends no content.
            var responseTask = webServiceUtility.CallAsync(
                uri
                , "GET"
                , null
                , headerParameters
            );

            // With ExecuteSynchronously and the default scheduler, the continuation runs on the
            // thread that completes the call when possible, not on a captured synchronization
            // context. Because the token is CancellationToken.None, the continuation always runs.
            return responseTask.ContinueWith(t =>
            {
                // Throwing t.Exception, which is itself an AggregateException, makes the returned
                // task fault with an AggregateException nested inside another. A cancelled
                // antecedent is not faulted, so it reaches t.Result, which throws instead.
                if (t.IsFaulted)
                    throw (t.Exception ?? new global::System.Exception("Unable to execute web service call"));

                // Headers and the body are read inside the using block, so they are read before
                // the response is disposed.
                using(var response = t.Result)
                {
                responses.StatusCode = response.StatusCode;
                statusCode = (int)response.StatusCode;
                // A status not listed in this switch skips straight to the final return, with only
                // StatusCode set.
                switch(statusCode)
                {
                    case 200:
                    // Reads the Content-Range header before the body, and only for a 200 response.
                    responses.Content_Range = response.GetHeader("Content-Range");
                        {
                            var json = response.ReadResponseAsString();
                            // A null body string breaks out of the switch, leaving the slot null
                            // while StatusCode still reports 200.
                            if(json != null)
                            {
                                responses.Response200 = global::PELMEDEX.ICWS.Configuration.InteractionDialer.InteractionDialerCallListAclsDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 400:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 500:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 401:
                    // The WWW-Authenticate header is captured for a 401 response before its error
                    // body is parsed.
                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 410:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    
                }
                // Returns the same object as the early returns; the only difference is whether a
                // body slot was filled.
                return responses;
                }
            }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
        }
        catch(global::System.Exception)
        {
            // Rethrows the exception unchanged with its original stack trace, so synchronous
            // failures from GetUri and CallAsync propagate directly to the caller.
            throw;
        }
        }


        /// <summary>
        /// Targets a single ACL. Id is required, and this request has no Range, Where or OrderBy.
        /// </summary>
        public class GetInteractionDialerCallListAclRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if(sessionId == null)
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
    
                // Only a null Id is rejected here. An empty string passes and leaves the path
                // ending in ".../interaction-dialer-call-list-acls/".
                var id = Id;
                if (id == null)
                    throw new global::System.ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Both path segments are escaped; for example, an id of "x y" becomes "x%20y" in
                // the path.
                var endpoint = string.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-call-list-acls/{1}", global::System.Uri.EscapeDataString(sessionId), global::System.Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(endpoint, GetQueryString());
            }
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
    
                var select = Select;
                if (select != null)
                    queryStringBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(select));
                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(rightsFilter));
                // For example, RightsFilter "r" alone gives "&rightsFilter=r", which becomes
                // "rightsFilter=r".
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }
            /// <summary>
            /// Sends only the session headers, because this request has no Range header.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
    
                var PELMEDEX_ICWS_CSRF_Token = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if(PELMEDEX_ICWS_CSRF_Token != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = PELMEDEX_ICWS_CSRF_Token;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if(cookie != null)
                    headerParameters["Cookie"] = cookie;

                return headerParameters;
            }
        }

        /// <summary>
        /// Like the list responses, but with slots for 403 and 404 added and no Content_Range.
        /// </summary>
        public class GetInteractionDialerCallListAclResponses
        {
            public string WWW_Authenticate { get; internal set; }
    internal InteractionDialerCallListAclDataContract Response200 {get; set;}
    
    public void PerformIfResponseIs200(global::System.Action<InteractionDialerCallListAclDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.OK)
            return;
    
        handler(Response200);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response400 {get; set;}
    
    public void PerformIfResponseIs400(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
            return;
    
        handler(Response400);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response403 {get; set;}
    
    public void PerformIfResponseIs403(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.Forbidden)
            return;
    
        handler(Response403);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response404 {get; set;}
    
    public void PerformIfResponseIs404(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.NotFound)
            return;
    
        handler(Response404);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response500 {get; set;}
    
    public void PerformIfResponseIs500(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
            return;
    
        handler(Response500);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response401 {get; set;}
    
    public void PerformIfResponseIs401(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
            return;
    
        handler(Response401);
    }
    internal global::PELMEDEX.ICWS.Common.ErrorDataContract Response410 {get; set;}
    
    public void PerformIfResponseIs410(global::System.Action<global::PELMEDEX.ICWS.Common.ErrorDataContract> handler)
    {
        if (handler == null)
            return;
        if (StatusCode != global::System.Net.HttpStatusCode.Gone)
            return;
    
        handler(Response410);
    }
    
        private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
    {
        var statusCodeValue = (int)statusCode;
        return statusCodeValue >= 200
           && statusCodeValue < 300;
    }
    
    public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
    {
        if (handler == null)
            return;
        if (IsSuccessStatusCode(StatusCode))
            handler(StatusCode);
    }
    public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
    {
        if (handler == null)
            return;
        if (!IsSuccessStatusCode(StatusCode))
            handler(StatusCode);
    }
    /// <summary>
    /// Seven statuses are excluded here. For example, a 206 response reaches this handler and also
    /// PerformOnSuccessResponse.
    /// </summary>
    public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
    {
        if (handler == null)
            return;
        if(StatusCode == global::System.Net.HttpStatusCode.OK
           || StatusCode == global::System.Net.HttpStatusCode.BadRequest
           || StatusCode == global::System.Net.HttpStatusCode.Forbidden
           || StatusCode == global::System.Net.HttpStatusCode.NotFound
           || StatusCode == global::System.Net.HttpStatusCode.InternalServerError
           || StatusCode == global::System.Net.HttpStatusCode.Unauthorized
           || StatusCode == global::System.Net.HttpStatusCode.Gone
          )
            return;
        
        handler(StatusCode);
    }
        public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>Gets the ACL for the InteractionDialerCallList.</summary>
        public global::System.Threading.Tasks.Task<GetInteractionDialerCallListAclResponses> GetInteractionDialerCallListAcl(GetInteractionDialerCallListAclRequestParameters requestParameters)
        {
        // A null argument throws synchronously, before any task exists.
        if (requestParameters == null)
            throw new global::System.ArgumentNullException("requestParameters");
        var statusCode = -1;
        try
        {
            var responses = new GetInteractionDialerCallListAclResponses();
            var webServiceUtility = _WebServiceUtility;
            // A missing sessionId or a null Id throws here, synchronously, before any request is
            // sent.
            var uri = requestParameters.GetUri(webServiceUtility);
            var headerParameters = requestParameters.GetHeaderParameters(webServiceUtility);
            var responseTask = webServiceUtility.CallAsync(
                uri
                , "GET"
                , null
                , headerParameters
            );

            // Uses the same continuation options as the list call, so a faulted call surfaces as a
            // nested AggregateException on the returned task.
            return responseTask.ContinueWith(t =>
            {
                if (t.IsFaulted)
                    throw (t.Exception ?? new global::System.Exception("Unable to execute web service call"));

                // The body is parsed inside the using block, before the response is disposed.
                using(var response = t.Result)
                {
                responses.StatusCode = response.StatusCode;
                statusCode = (int)response.StatusCode;
                // An unlisted status falls through to the final return, with only StatusCode set.
                switch(statusCode)
                {
                    // No Content-Range header is read for this single-item call.
                    case 200:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response200 = global::PELMEDEX.ICWS.Configuration.InteractionDialer.InteractionDialerCallListAclDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 400:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response400 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    // A 403 error body goes to its own slot, which PerformIfResponseIs403 exposes.
                    case 403:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response403 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 404:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response404 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 500:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response500 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 401:
                    // The WWW-Authenticate header is read before the 401 error body.
                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response401 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    case 410:
                        {
                            var json = response.ReadResponseAsString();
                            if(json != null)
                            {
                                responses.Response410 = global::PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(json);
                                return responses;
                            }
                        }
                    break;  
                    
                }
                // Also reached when a listed status arrives with a null body, leaving that
                // status's slot null.
                return responses;
                }
            }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
        }
        catch(global::System.Exception)
        {
            // Rethrows the exception unchanged, so synchronous argument errors reach the caller
            // directly.
            throw;
        }
        }

    }
}
