/*
 * Sends HTTP GET requests for attendant outbound profiles, either the whole collection or a single
 * profile by id, and turns each reply into a typed result object. Each public method first has its
 * nested request-parameter class build the URI, query string and headers from the caller's
 * properties and from session values held by the shared web service utility. It then sends the
 * call through that utility and parses the body in a task continuation. The parsed body is stored
 * on the matching ResponseNNN property of a per-call responses object, next to the raw status
 * code. Callers branch on that object through its PerformIfResponseIsNNN, success, failure and
 * default handler methods.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Text;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Xml.Serialization;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Holds no per-call state besides the injected utility, so one instance can serve many calls;
    /// each call builds its own request, header dictionary and responses object.
    /// </summary>
    public class AttendantOutboundProfilesResource : PELMEDEX.WebServices.Core.IResource
    {        
        /// <summary>
        /// Shared by every call: it supplies session values such as the session id, CSRF token and
        /// cookie, builds the final URI and performs the actual HTTP exchange.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;
                
        /// <summary>
        /// The utility is stored as given with no null check, so a null here only surfaces on the
        /// first call, when GetUri dereferences it.
        /// </summary>
        public AttendantOutboundProfilesResource(IWebServiceUtility webServiceUtility) 
        {            
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Returns a task that completes once the reply has been read and parsed; it does not throw
        /// for non-2xx replies, which are reported through the status code and handler methods of
        /// the result.
        /// </summary>
        public Task<GetAttendantOutboundProfilesResponses> GetAttendantOutboundProfiles(GetAttendantOutboundProfilesRequestParameters requestParameters)
        {
            // Checked before anything else so a missing argument throws directly to the caller
            // instead of coming back as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
        
            // Starts at -1 and is captured by the continuation, which overwrites it with the real
            // code before the switch reads it.
            int statusCode = -1;
        
            try
            {        
                // Created before the call and filled in inside the continuation; the same instance
                // is returned on every path that completes normally.
                var responses = new GetAttendantOutboundProfilesResponses();
                        
                 // GetUri throws ArgumentException when the session has no string session id;
                 // because this runs before the task exists, that exception reaches the caller
                 // synchronously.
                 var uri = requestParameters.GetUri(_WebServiceUtility);
                                              
                 var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                 // A GET carries no body, hence the null content argument; the header dictionary
                 // may be empty if the session holds neither a CSRF token nor a cookie.
                 var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);                
                 // With no continuation options limiting when it runs, this lambda runs however
                 // the call ended; ExecuteSynchronously lets it run on the completing thread, and
                 // a canceled call is not checked separately, so reading t.Result then throws and
                 // the returned task faults.
                 return responseTask.ContinueWith(t =>
                 {
                    if (t.IsFaulted) 
                    {
                        // Throwing inside the continuation is what makes the returned task
                        // faulted; the caller sees the call's AggregateException wrapped inside
                        // the task's own.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // The response is disposed when this block ends, so every header and the body
                    // have to be read inside it; nothing on the responses object keeps a reference
                    // to it.
                    using (var response = t.Result)
                    {
                        statusCode = (int)response.StatusCode;
                        // Set before any branch so the handler methods work even when the code is
                        // unlisted or the body is null and no ResponseNNN property gets filled.
                        responses.StatusCode = response.StatusCode;

                        // Only 200, 400, 500, 401 and 410 are parsed; any other code, such as 403,
                        // skips the switch and returns a responses object carrying just
                        // StatusCode.
                        switch (statusCode)
                        {
                            case 200:
                                {   
                                    // Read only on success; it describes which slice of the
                                    // collection came back, the counterpart of the optional Range
                                    // request header.
                                    responses.Content_Range = response.GetHeader("Content-Range");

                                    // A null body leaves Response200 unset and falls to the break,
                                    // which still returns the same responses object below.
                                    var response200Data = response.ReadResponseAsString();
                                                                    
                                    if (response200Data != null)
                                    { 
                                        // The raw JSON text is parsed into the collection contract
                                        // here; a parse exception would escape the continuation
                                        // and fault the returned task.
                                        var response200 = AttendantOutboundProfilesDataContract.CreateFromJson(response200Data);
                                        responses.Response200 = response200;
                                        return responses;
                                    }
                                
                                  // Reached only when the body was null; control then goes to the
                                  // common return after the switch.
                                  break;
                                }
                            
                             // Error codes are parsed into the shared error contract and stored on
                             // the property named after the code.
                             case 400:
                                {   
                                    var response400Data = response.ReadResponseAsString();
                                                                    
                                    if (response400Data != null)
                                    { 
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Data);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             // Same shape as the 400 case; the server error body is kept on
                             // Response500 for the caller to inspect.
                             case 500:
                                {   
                                    var response500Data = response.ReadResponseAsString();
                                                                    
                                    if (response500Data != null)
                                    { 
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Data);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             // Authentication failure: the challenge header is captured first so
                             // it is available even when the body turns out to be null.
                             case 401:
                                {
                                    // GetHeader is asked for the challenge value; whatever it
                                    // returns is exposed unchanged through WWW_Authenticate.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                 
                                    var response401Data = response.ReadResponseAsString();
                                     
                                    if (response401Data != null)
                                    { 
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Data);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             // A 410 reply signals that the session is expired or unknown; its
                             // error body lands on Response410.
                             case 410:
                                {   
                                    var response410Data = response.ReadResponseAsString();
                                                                    
                                    if (response410Data != null)
                                    { 
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Data);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                
                                  break;
                                }
                        }
                        
                        // Common exit for unlisted status codes and for listed codes whose body
                        // was null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {        
                // Rethrows unchanged, keeping the stack trace; only exceptions raised before the
                // task is created pass through here, since later ones travel inside the task.
                throw;
            }
        }
                
        /// <summary>
        /// Filled by the caller before the call; every property is optional, and a null property is
        /// simply left out of the request.
        /// </summary>
        public class GetAttendantOutboundProfilesRequestParameters
        {            
            /// <summary>
            /// Sent as a Range header rather than in the query string; the object is placed in the
            /// header dictionary as is, and the utility is left to turn it into text.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
                
                
            
            /// <summary>
            /// Like Where, OrderBy and RightsFilter, a null value omits the parameter, while an
            /// empty string still sends it, e.g. "select=" with nothing after it.
            /// </summary>
            public string Select { get; set; }
            
                
                
            
            public string Where { get; set; }
            
                
                
            
            public string OrderBy { get; set; }
            
                
                
            
            public string RightsFilter { get; set; }
            
                      
            /// <summary>
            /// Combines the session id from the utility with this object's query string; a session
            /// id that is missing or not a string raises ArgumentException before any request is
            /// made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                                        
                var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionIdSessionParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");    
                }
                
                                
                // The session id is escaped as a single path segment, so a value like "a/b"
                // becomes "a%2Fb" and cannot add path levels; InvariantCulture keeps formatting
                // independent of the thread culture.
                var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/attendant-outbound-profiles", Uri.EscapeDataString(sessionIdSessionParameter));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }
            
            /// <summary>
            /// Each present value is appended as "&amp;name=value" and the leading "&amp;" is cut
            /// at the end; with Select "name" and OrderBy "id" the builder holds
            /// "&amp;select=name&amp;orderBy=id" and "select=name&amp;orderBy=id" is returned.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();            
                
                if (Select != null)
                {
                    // Values are percent-escaped so spaces, "&" and "=" inside a filter cannot
                    // split or end the parameter.
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                
                if (Where != null)
                {
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                }
                
                if (OrderBy != null)
                {
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                }
                
                if (RightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                                
                // ToString(1, Length - 1) drops just the first "&"; when nothing was appended an
                // empty string is returned, so the URI gets no parameters.
                return queryStringBuilder.Length > 0 
                    ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                    : string.Empty;
            }
            
            /// <summary>
            /// Builds a new dictionary on each call from session values and the Range property; a
            /// session value that is absent or not a string is left out instead of raising an
            /// error.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                
                // The CSRF token is copied from the session into a header of the same name when
                // present.
                var ININICWSCSRFTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFTokenSessionParameter != null)
                {                
                     headers["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenSessionParameter;
                }
                
                // The session cookie is forwarded as a raw Cookie header when present.
                var CookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (CookieSessionParameter != null)
                {                
                     headers["Cookie"] = CookieSessionParameter;
                }
                
                                
                // Only the collection request has a Range parameter; it is the one header here
                // that comes from the caller rather than from the session.
                var rangeHeaderParameter = Range;
                
                if (rangeHeaderParameter != null) 
                {
                     headers["Range"] = rangeHeaderParameter;
                }
                
                                
                return headers;
            }
            
        }
                
        /// <summary>
        /// Result of one collection call: StatusCode is always set, and at most one ResponseNNN
        /// property is filled, the one matching that code, and only when a body was read.
        /// </summary>
        public class GetAttendantOutboundProfilesResponses
        {                     
            
            
            /// <summary>
            /// Filled only for a 200 reply; null otherwise or when the server sent no such header.
            /// </summary>
            public string Content_Range { get; internal set; }
            
                        
            /// <summary>
            /// Filled only for a 401 reply, holding the server's authentication challenge.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
                        
            /// <value>
            /// OK
            /// </value>
            internal AttendantOutboundProfilesDataContract Response200 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response200 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs200(Action<AttendantOutboundProfilesDataContract> handler)
            {
                // A null handler is ignored instead of throwing, the same as in every other
                // handler method on this class.
                if (handler == null)
                {
                    return;
                }
                
                // The gate is the status code alone, not whether Response200 was filled.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                
                // If the 200 body was null, the handler is still called and receives null.
                handler(Response200);
            }
            
                        
            /// <value>
            /// Bad request
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response400 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 400; otherwise nothing happens.
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                
                // May pass null when the 400 reply had no body.
                handler(Response400);
            }
            
                        
            /// <value>
            /// Internal server error
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response500 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 500.
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                
                // May pass null when the 500 reply had no body.
                handler(Response500);
            }
            
                        
            /// <value>
            /// Authentication error
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
                        
            /// <summary>
            /// Perform an action if the Response401 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 401; WWW_Authenticate can be read from the same object inside the
                // handler.
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                
                // May pass null when the 401 reply had no body.
                handler(Response401);
            }
            
                        
            /// <value>
            /// Session expired or not found
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response410 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 410.
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                
                // May pass null when the 410 reply had no body.
                handler(Response410);
            }
            
                        
            /// <summary>
            /// Treats the whole 2xx band as success: 204 counts, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                // The upper bound is exclusive, so 299 is the last code accepted.
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// Perform an action if the response status code is in the 200 range
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Works on any 2xx code, including ones the switch does not parse, and passes the
                // code itself, not a body.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform an action if the response status code is not in the 200 range
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }                
                
                // Exactly one of PerformOnSuccessResponse and PerformOnFailureResponse fires for a
                // given non-null handler; a 400 and a 503 both land here.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform an action if the response status code was not in any of the defined possibilities.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }                
                
                // This list mirrors the codes the caller parses; a 403 or a 204 is not in it and
                // reaches the handler, so a 204 fires both this and PerformOnSuccessResponse.
                if (this.StatusCode == HttpStatusCode.OK || 
                    this.StatusCode == HttpStatusCode.BadRequest || 
                    this.StatusCode == HttpStatusCode.InternalServerError || 
                    this.StatusCode == HttpStatusCode.Unauthorized || 
                    this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                // Only the code is passed, since no body was parsed for unlisted codes.
                handler(this.StatusCode);
            }
            
            /// <value>
            /// The HTTP status code received
            /// </value>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Fetches a single profile; it works like the collection call but also parses 403 and 404
        /// replies and reads no Content-Range header.
        /// </summary>
        public Task<GetAttendantOutboundProfileResponses> GetAttendantOutboundProfile(GetAttendantOutboundProfileRequestParameters requestParameters)
        {
            // Thrown synchronously, before any request or task exists.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
        
            // Overwritten inside the continuation before the switch uses it.
            int statusCode = -1;
        
            try
            {        
                // One responses object per call, returned from every normal path of the
                // continuation.
                var responses = new GetAttendantOutboundProfileResponses();
                        
                 // Throws ArgumentException synchronously when either the session id or Id is
                 // missing.
                 var uri = requestParameters.GetUri(_WebServiceUtility);
                                              
                 var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                 // Sends the request with no body, the same way the collection call does.
                 var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);                
                 // Same continuation setup as the collection call, so a canceled call is likewise
                 // reported by t.Result throwing.
                 return responseTask.ContinueWith(t =>
                 {
                    if (t.IsFaulted) 
                    {
                        // Rethrowing faults the returned task with the call's exception wrapped
                        // inside it.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }
                    
                    // The response must be fully read before this block disposes it.
                    using (var response = t.Result)
                    {
                        statusCode = (int)response.StatusCode;
                        // Set first so the handler methods can branch even when no body is stored.
                        responses.StatusCode = response.StatusCode;

                        // Parses 200, 400, 403, 404, 500, 401 and 410; any other code returns with
                        // only StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                {   
                                    var response200Data = response.ReadResponseAsString();
                                                                    
                                    if (response200Data != null)
                                    { 
                                        // The body of a 200 reply is parsed into the
                                        // single-profile contract, not the collection one.
                                        var response200 = AttendantOutboundProfileDataContract.CreateFromJson(response200Data);
                                        responses.Response200 = response200;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             case 400:
                                {   
                                    var response400Data = response.ReadResponseAsString();
                                                                    
                                    if (response400Data != null)
                                    { 
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Data);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             // Permission denied: the error body goes to Response403, a code the
                             // collection call does not parse.
                             case 403:
                                {   
                                    var response403Data = response.ReadResponseAsString();
                                                                    
                                    if (response403Data != null)
                                    { 
                                        var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Data);
                                        responses.Response403 = response403;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             // Not found: the error body goes to Response404.
                             case 404:
                                {   
                                    var response404Data = response.ReadResponseAsString();
                                                                    
                                    if (response404Data != null)
                                    { 
                                        var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404Data);
                                        responses.Response404 = response404;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             case 500:
                                {   
                                    var response500Data = response.ReadResponseAsString();
                                                                    
                                    if (response500Data != null)
                                    { 
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Data);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             case 401:
                                {
                                    // Captured before the body is read, so it survives a null
                                    // body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                 
                                    var response401Data = response.ReadResponseAsString();
                                     
                                    if (response401Data != null)
                                    { 
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Data);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                
                                  break;
                                }
                            
                             case 410:
                                {   
                                    var response410Data = response.ReadResponseAsString();
                                                                    
                                    if (response410Data != null)
                                    { 
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Data);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                
                                  break;
                                }
                        }
                        
                        // Common exit for unlisted codes and for null bodies.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch(Exception)
            {        
                // Rethrows unchanged; only exceptions raised before the task exists pass through
                // here.
                throw;
            }
        }
                
        /// <summary>
        /// Request options for one profile; Id is required, the rest are optional.
        /// </summary>
        public class GetAttendantOutboundProfileRequestParameters
        {            
            /// <summary>
            /// Becomes the last path segment; a null Id raises ArgumentException when the URI is
            /// built, while an empty string is not rejected here.
            /// </summary>
            public string Id { get; set; }
                
                
            
            /// <summary>
            /// Null leaves the select parameter out entirely.
            /// </summary>
            public string Select { get; set; }
            
                
                
            
            /// <summary>
            /// Null leaves the rightsFilter parameter out entirely.
            /// </summary>
            public string RightsFilter { get; set; }
            
                      
            /// <summary>
            /// Checks both required values, session id first and then Id, and escapes each as its
            /// own path segment.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                                        
                var sessionIdSessionParameter = webServiceUtility.GetSessionParameter("sessionId") as string;
                
                if (sessionIdSessionParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");    
                }
                
                
                // Read into a local before it is checked and escaped.
                var idArgument = Id;
                
                if (idArgument == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");    
                }
                
                
                // With session id "s1" and Id "p 1" the path is
                // "/icws/s1/configuration/attendant-outbound-profiles/p%201"; escaping keeps a "/"
                // in Id from adding path levels.
                var resourcePath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/attendant-outbound-profiles/{1}", Uri.EscapeDataString(sessionIdSessionParameter), Uri.EscapeDataString(idArgument));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }
            
            /// <summary>
            /// Same scheme as the collection call: "&amp;select=a&amp;rightsFilter=b" is trimmed to
            /// "select=a&amp;rightsFilter=b", and with nothing set an empty string is returned.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();            
                
                if (Select != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                }
                
                if (RightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                }
                                
                // Drops only the leading "&"; with no values set the result is empty.
                return queryStringBuilder.Length > 0 
                    ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                    : string.Empty;
            }
            
            /// <summary>
            /// Carries only the session CSRF token and cookie; a single-profile request has no
            /// Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();
                
                // Added only when the session holds the token as a string.
                var ININICWSCSRFTokenSessionParameter = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (ININICWSCSRFTokenSessionParameter != null)
                {                
                     headers["PELMEDEX-ICWS-CSRF-Token"] = ININICWSCSRFTokenSessionParameter;
                }
                
                // Added only when the session holds the cookie as a string.
                var CookieSessionParameter = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (CookieSessionParameter != null)
                {                
                     headers["Cookie"] = CookieSessionParameter;
                }
                
                                
                return headers;
            }
            
        }
                
        /// <summary>
        /// Result of one single-profile call: StatusCode is always set, and at most one ResponseNNN
        /// property is filled, the one matching that code.
        /// </summary>
        public class GetAttendantOutboundProfileResponses
        {                     
            
            
                        
            /// <summary>
            /// Filled only for a 401 reply.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
                        
            /// <value>
            /// OK
            /// </value>
            internal AttendantOutboundProfileDataContract Response200 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response200 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs200(Action<AttendantOutboundProfileDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Gated on the status code alone.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                
                
                // Receives null if the 200 reply had no body.
                handler(Response200);
            }
            
                        
            /// <value>
            /// Bad request
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response400 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 400.
                if (StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                
                
                // May pass null when no body was read.
                handler(Response400);
            }
            
                        
            /// <value>
            /// Permission denied
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response403 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 403, which only this single-profile result handles.
                if (StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                
                
                // May pass null when the 403 reply had no body.
                handler(Response403);
            }
            
                        
            /// <value>
            /// Not found
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response404 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 404.
                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                
                
                // May pass null when the 404 reply had no body.
                handler(Response404);
            }
            
                        
            /// <value>
            /// Internal server error
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response500 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 500.
                if (StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                
                
                // May pass null when no body was read.
                handler(Response500);
            }
            
                        
            /// <value>
            /// Authentication error
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            
                        
            /// <summary>
            /// Perform an action if the Response401 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 401.
                if (StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                
                
                // May pass null when the 401 reply had no body.
                handler(Response401);
            }
            
                        
            /// <value>
            /// Session expired or not found
            /// </value>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            
            /// <summary>
            /// Perform an action if the Response410 was received
            /// </summary>
            /// <param name="handler"></param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Runs only for 410.
                if (StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                
                
                // May pass null when no body was read.
                handler(Response410);
            }
            
                        
            /// <summary>
            /// The 2xx test, lower bound inclusive and upper bound exclusive.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeAsInt = (int)statusCode;
                // 200 through 299 count as success; 300 and above do not.
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }

            /// <summary>
            /// Perform an action if the response status code is in the 200 range
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }
                
                // Fires for any 2xx code, whether or not it was parsed.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform an action if the response status code is not in the 200 range
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }                
                
                // Fires for every non-2xx code, including the parsed error codes.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            
            /// <summary>
            /// Perform an action if the response status code was not in any of the defined possibilities.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                // Null handlers are skipped quietly.
                if (handler == null)
                {
                    return;
                }                
                
                // The seven codes listed match the seven cases parsed by the single-profile call;
                // anything else, for example 409 or 204, reaches the handler.
                if (this.StatusCode == HttpStatusCode.OK || 
                    this.StatusCode == HttpStatusCode.BadRequest || 
                    this.StatusCode == HttpStatusCode.Forbidden || 
                    this.StatusCode == HttpStatusCode.NotFound || 
                    this.StatusCode == HttpStatusCode.InternalServerError || 
                    this.StatusCode == HttpStatusCode.Unauthorized || 
                    this.StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                // Only the raw code is available, since no body was parsed for it.
                handler(this.StatusCode);
            }
            
            /// <value>
            /// The HTTP status code received
            /// </value>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
