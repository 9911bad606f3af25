/*
 * Sends GET requests for interaction dialer skill set ACLs (the whole list, or one entry by id)
 * and turns each HTTP reply into a typed response object. Each operation follows the same path:
 * the request-parameter class builds the URI from the session id, path values and query options,
 * and adds headers from session state. The shared web service utility then sends the call, and a
 * continuation reads the status code and parses the JSON body into the property for that code. The
 * caller then picks handlers by status code through the response object's Perform methods. All
 * session values (session id, CSRF token, cookie) come from the utility, so a session must be set
 * up there before any call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    /// <summary>
    /// Stateless apart from the injected utility, so one instance can serve any number of calls;
    /// every call builds fresh parameter and response objects.
    /// </summary>
    public class InteractionDialerSkillSetAclsResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, URI creation and the HTTP transport used by both
        /// operations.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
    
        public InteractionDialerSkillSetAclsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
    
        /// <summary>
        /// Lists skill set ACLs. A null argument or a missing session id throws at once on the
        /// calling thread, before any request is sent. Failures after the request starts surface
        /// through the returned task instead. The task's result always carries StatusCode, and at
        /// most one ResponseNNN property is filled, the one matching that code.
        /// </summary>
        public Task<GetInteractionDialerSkillSetAclsResponses> GetInteractionDialerSkillSetAcls(GetInteractionDialerSkillSetAclsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
    
            try
            {
                var responses = new GetInteractionDialerSkillSetAclsResponses();
                // Building the URI and headers reads session parameters, so a missing or
                // non-string session id raises ArgumentException here, synchronously.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with a null body; the header dictionary carries the CSRF token, cookie and
                // optional Range value.
                Task<IWebServiceResponse> webRequestTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                // ExecuteSynchronously lets the parsing run on the thread that completed the
                // request where possible. CancellationToken.None means the continuation itself is
                // never skipped by cancellation.
                return webRequestTask.ContinueWith(t => 
                    {
                        // A faulted request rethrows its AggregateException inside the
                        // continuation, so the returned task faults with that exception nested in
                        // another AggregateException.
                        if (t.IsFaulted)
                        {
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }
                        // Reading Result is safe here only because the faulted case has already
                        // thrown; a canceled request would throw from this read instead.
                        var webResponse = t.Result;
                        try
                        {
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)(webResponse.StatusCode);
                            // Only the listed codes get their body parsed. Any other code, such as
                            // 204 or 403, returns the object with just StatusCode set, and the
                            // caller reaches it through PerformDefault or
                            // PerformOnFailureResponse.
                            switch (statusCode)
                            {
                                case 200:
                                    // The Content-Range header is captured only for 200, the case
                                    // where the result may be a partial page chosen by the Range
                                    // request header.
                                    responses.Content_Range = webResponse.GetHeader("Content-Range");
                                    var content200 = webResponse.ReadResponseAsString();
                                    // A null body leaves Response200 null and falls through to the
                                    // final return. A handler for 200 will then receive null, so
                                    // handlers must allow for it.
                                    if (content200 != null)
                                    {
                                        var result200 = InteractionDialerSkillSetAclsDataContract.CreateFromJson(content200);
                                        responses.Response200 = result200;
                                        return responses;
                                    }
                                    // Each break leads to the same return below, so a code whose
                                    // body is missing still yields a response with the right
                                    // StatusCode.
                                    break;
                                case 400:
                                    var content400 = webResponse.ReadResponseAsString();
                                    if (content400 != null)
                                    {
                                        var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                        responses.Response400 = result400;
                                        return responses;
                                    }
                                    break;
                                case 401:
                                    // The WWW-Authenticate header is read before the body so it is
                                    // kept even when the body is missing and no error contract is
                                    // produced.
                                    responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
                                    var content401 = webResponse.ReadResponseAsString();
                                    if (content401 != null)
                                    {
                                        var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                        responses.Response401 = result401;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var content500 = webResponse.ReadResponseAsString();
                                    if (content500 != null)
                                    {
                                        var result500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                        responses.Response500 = result500;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var content410 = webResponse.ReadResponseAsString();
                                    if (content410 != null)
                                    {
                                        var result410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                        responses.Response410 = result410;
                                        return responses;
                                    }
                                    break;
                            }
                            // Reached for unlisted codes and for listed codes with a null body.
                            return responses;
                        }
                        finally
                        {
                            // Disposing in finally releases the response after the body has been
                            // read into a data contract, whether parsing succeeds or throws. A
                            // parse error therefore faults the task without leaving the response
                            // open.
                            if(webResponse != null) webResponse.Dispose();
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                throw;
            }
        }
    
        /// <summary>
        /// Fetches one skill set ACL by id. It works the same way as the list operation, but it
        /// also parses 403 and 404 bodies and captures no Content-Range, because it sends no Range
        /// header.
        /// </summary>
        public Task<GetInteractionDialerSkillSetAclResponses> GetInteractionDialerSkillSetAcl(GetInteractionDialerSkillSetAclRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            
            int statusCode = -1;
    
            try
            {
                var responses = new GetInteractionDialerSkillSetAclResponses();
                // Throws ArgumentException synchronously when either the session id or Id is
                // missing.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                Task<IWebServiceResponse> webRequestTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);
                return webRequestTask.ContinueWith(t => 
                    {
                        if (t.IsFaulted)
                        {
                            throw (t.Exception ?? new Exception("Unable to execute web service call"));
                        }
                        var webResponse = t.Result;
                        try
                        {
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)(webResponse.StatusCode);
                            // The order of the cases does not matter; each code maps to exactly
                            // one property of the response object.
                            switch (statusCode)
                            {
                                case 200:
                                    // As in the list call, a null 200 body leaves Response200 null
                                    // while StatusCode still reads OK.
                                    var content200 = webResponse.ReadResponseAsString();
                                    if (content200 != null)
                                    {
                                        var result200 = InteractionDialerSkillSetAclDataContract.CreateFromJson(content200);
                                        responses.Response200 = result200;
                                        return responses;
                                    }
                                    break;
                                case 400:
                                    var content400 = webResponse.ReadResponseAsString();
                                    if (content400 != null)
                                    {
                                        var result400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content400);
                                        responses.Response400 = result400;
                                        return responses;
                                    }
                                    break;
                                case 403:
                                    var content403 = webResponse.ReadResponseAsString();
                                    if (content403 != null)
                                    {
                                        var result403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content403);
                                        responses.Response403 = result403;
                                        return responses;
                                    }
                                    break;
                                case 404:
                                    var content404 = webResponse.ReadResponseAsString();
                                    if (content404 != null)
                                    {
                                        var result404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content404);
                                        responses.Response404 = result404;
                                        return responses;
                                    }
                                    break;
                                case 500:
                                    var content500 = webResponse.ReadResponseAsString();
                                    if (content500 != null)
                                    {
                                        var result500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content500);
                                        responses.Response500 = result500;
                                        return responses;
                                    }
                                    break;
                                case 401:
                                    // WWW-Authenticate is kept for 401 even if the body turns out
                                    // to be null.
                                    responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");
                                    var content401 = webResponse.ReadResponseAsString();
                                    if (content401 != null)
                                    {
                                        var result401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content401);
                                        responses.Response401 = result401;
                                        return responses;
                                    }
                                    break;
                                case 410:
                                    var content410 = webResponse.ReadResponseAsString();
                                    if (content410 != null)
                                    {
                                        var result410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(content410);
                                        responses.Response410 = result410;
                                        return responses;
                                    }
                                    break;
                            }
                            return responses;
                        }
                        finally
                        {
                            // The response is released here on every path, including exceptions
                            // thrown by CreateFromJson.
                            if(webResponse != null) webResponse.Dispose();
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {
                throw;
            }
        }
    
        /// <summary>
        /// Inputs for the list request. Range travels as a request header, and the four string
        /// properties become query parameters; each is sent only when non-null.
        /// </summary>
        public class GetInteractionDialerSkillSetAclsRequestParameters
        {
            public RangeParameter Range { get; set; }
            public string Select { get; set; }
            public string Where { get; set; }
            public string OrderBy { get; set; }
            public string RightsFilter { get; set; }
    
            /// <summary>
            /// Produces the absolute request URI; the utility combines the relative path with the
            /// query string built below.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId");
                // The 'is string' test rejects both a missing value and a value of another type,
                // and the session id is the only parameter whose absence throws.
                if(!(sessionIdSessionParameter is string))
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string sessionId = (string)sessionIdSessionParameter;
            
                // Escaping keeps the session id inside one path segment; a '/' in it becomes %2F.
                // InvariantCulture keeps formatting independent of the thread's culture.
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-skill-set-acls", Uri.EscapeDataString(sessionId));
            
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
    
            /// <summary>
            /// Each present option is appended with a leading '&amp;', and the first character is
            /// then cut off. For example, Select "name" and Where "a b" give
            /// "&amp;select=name&amp;where=a%20b", which becomes "select=name&amp;where=a%20b".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
    
                string selectQueryParameter = Select;
                // Only null skips an option; an empty string still adds "select=" with an empty
                // value.
                if(selectQueryParameter != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectQueryParameter));
                }
    
                string whereQueryParameter = Where;
                if(whereQueryParameter != null)
                {
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(whereQueryParameter));
                }
    
                string orderByQueryParameter = OrderBy;
                if(orderByQueryParameter != null)
                {
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByQueryParameter));
                }
    
                string rightsFilterQueryParameter = RightsFilter;
                if(rightsFilterQueryParameter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterQueryParameter));
                }
            
                // With no options set, an empty string is returned rather than a lone separator.
                if(queryStringBuilder.Length > 0)
                {
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                return String.Empty;
            }
    
            /// <summary>
            /// The CSRF token and cookie are copied from session state only when they are strings.
            /// If absent, they are silently left out instead of throwing as the session id does.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                var csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                if(csrfTokenSessionParameter is string)
                {
                    var csrfToken = (string)csrfTokenSessionParameter;
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                
                var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie");
                if(cookieSessionParameter is string)
                {
                    var cookie = (string)cookieSessionParameter;
                    headerParameters["Cookie"] = cookie;
                }
                
                // The Range object is stored as is, not as text; how it is written into the header
                // is up to the transport call.
                var rangeRequestHeader = Range;
                if(rangeRequestHeader != null)
                {
                    headerParameters["Range"] = rangeRequestHeader;
                }
                return headerParameters;
            }
        }
    
        /// <summary>
        /// Result of the list call. StatusCode is set by the continuation and picks which Perform
        /// method runs. The parsed bodies are internal and reach callers only through the matching
        /// handler.
        /// </summary>
        public class GetInteractionDialerSkillSetAclsResponses
        {
            /// <summary>
            /// Filled only on a 200 reply; it stays null otherwise or when the server sent no such
            /// header.
            /// </summary>
            public string Content_Range { get; internal set; }
            public string WWW_Authenticate { get; internal set; }
            internal InteractionDialerSkillSetAclsDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler only when StatusCode is 200, passing the parsed list, which is null
            /// if the reply had no body. A null handler is ignored.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerSkillSetAclsDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.OK) return;
                // Each PerformIfResponseIs method below follows this pattern: it checks one exact
                // status code and passes the property filled for that code.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
    
            /// <summary>
            /// Treats 200 through 299 as success; for example 204 counts as success and 302 as
            /// failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeNumber = (int)statusCode;
                return statusCodeNumber >= 200 && statusCodeNumber < 300;
            }
    
            /// <summary>
            /// Unlike the per-code methods, this passes only the status code and no parsed body, so
            /// it also covers 2xx codes other than 200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
    
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
    
            /// <summary>
            /// Catch-all for codes with no dedicated handler. It runs for any code except the five
            /// listed, so 204 reaches both this and PerformOnSuccessResponse.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // This list must match the PerformIfResponseIs methods and the switch in the list
                // call. A code added there but not here would trigger both its own handler and
                // this default.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
    
        
            /// <summary>
            /// Defaults to 0 until the continuation sets it. 0 is outside 200 to 299, so an unset
            /// object counts as a failure and falls to PerformDefault.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    
        /// <summary>
        /// Inputs for the single-ACL request. Id is a required path value, and Select and
        /// RightsFilter are optional query parameters; no Range is supported.
        /// </summary>
        public class GetInteractionDialerSkillSetAclRequestParameters
        {
            public string Id { get; set; }
            public string Select { get; set; }
            public string RightsFilter { get; set; }
    
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId");
                if(!(sessionIdSessionParameter is string))
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                string sessionId = (string)sessionIdSessionParameter;
            
                // Id is checked after the session id, so when both are missing the error names the
                // session id.
                var idPathParameter = Id;
                if(idPathParameter == null) 
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                // Both values are escaped separately, so an id containing '/' or '?' stays inside
                // its own segment rather than altering the path or starting a query.
                string path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-skill-set-acls/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(idPathParameter));
            
                return webServiceUtility.CreateUri(path, GetQueryString());
            }
    
            /// <summary>
            /// Builds the query string the same way as the list request, with a leading '&amp;'
            /// stripped. Select "name" with RightsFilter "view" gives
            /// "select=name&amp;rightsFilter=view".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
    
                string selectQueryParameter = Select;
                if(selectQueryParameter != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectQueryParameter));
                }
    
                string rightsFilterQueryParameter = RightsFilter;
                if(rightsFilterQueryParameter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterQueryParameter));
                }
            
                if(queryStringBuilder.Length > 0)
                {
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                return String.Empty;
            }
    
            /// <summary>
            /// Sends the same session-derived CSRF token and cookie headers as the list request,
            /// and nothing else.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                
                var csrfTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                if(csrfTokenSessionParameter is string)
                {
                    var csrfToken = (string)csrfTokenSessionParameter;
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                
                var cookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie");
                if(cookieSessionParameter is string)
                {
                    var cookie = (string)cookieSessionParameter;
                    headerParameters["Cookie"] = cookie;
                }
                return headerParameters;
            }
        }
    
        /// <summary>
        /// Result of the single-ACL call. It works like the list response but adds 403 and 404
        /// handlers and has no Content-Range.
        /// </summary>
        public class GetInteractionDialerSkillSetAclResponses
        {
            public string WWW_Authenticate { get; internal set; }
            internal InteractionDialerSkillSetAclDataContract Response200 { get; set; }
            /// <summary>
            /// The handler receives the parsed ACL only on 200, and may receive null if the body
            /// was absent.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerSkillSetAclDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.OK) return;
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Runs only for 403, a code this call parses but the list call does not.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Runs only for 404, for example when no ACL matches the requested id, and passes the
            /// parsed error body, or null if there was none.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if(handler == null) return;
                if(StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }
    
            /// <summary>
            /// Same 2xx test as the list response, so both response types split success from
            /// failure identically.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeNumber = (int)statusCode;
                return statusCodeNumber >= 200 && statusCodeNumber < 300;
            }
    
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
    
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                if(!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }
    
            /// <summary>
            /// Catch-all for codes outside the seven with dedicated handlers.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if(handler == null) return;
                // The seven codes here must stay in step with the switch in the single-ACL call
                // and the methods above, or a code would reach both its own handler and the
                // default.
                if(StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }
    
        
            /// <summary>
            /// Set by the continuation before the task completes, so it is final by the time a
            /// caller can read the response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
