/*
 * Wraps two GET calls against a session-scoped attendant-email-profiles collection: one reads the
 * whole list, the other reads one item by id. Each public method asks its nested request-parameter
 * class to build the URI and header dictionary from session values held by the stored
 * IWebServiceUtility, hands them to CallAsync, and in a continuation turns the raw response into a
 * nested responses object. That object records the HTTP status and, for the codes the method
 * knows, a parsed body and selected headers. Callers branch through its PerformIfResponseIs...,
 * PerformOnSuccessResponse, PerformOnFailureResponse and PerformDefault methods, each of which
 * checks the recorded status before running the handler. Missing session or id values throw before
 * any request is sent.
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

namespace PELMEDEX.ICWS.Configuration.System
{
    /// <summary>
    /// Provides interfaces for working with resources in the attendant-email-profiles hierarchy.
    /// </summary>
    public class AttendantEmailProfilesResource : IResource
    {
        /// <summary>
        /// The single dependency shared by both methods and all request-parameter classes: it
        /// supplies session values (session id, CSRF token, cookie), builds the final Uri and
        /// performs the HTTP call.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructs a new instance of the <see cref="AttendantEmailProfilesResource" /> class using the provided reference to an <see cref="IWebServiceUtility" />.
        /// </summary>
        /// <param name="webServiceUtility">Base instance used for performing discovery operations.</param>
        public AttendantEmailProfilesResource(IWebServiceUtility webServiceUtility)
        {
            // Not checked for null here; a null utility only fails, with a NullReferenceException,
            // when GetUri first calls GetSessionParameter on it.
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Gets the list of EmailProfiles that the logged in user has rights to.<p><b>Required Permission(s):</b> Configuration.ViewEmailProfiles</p>
        /// </summary>
        /// <param name="requestParameters">Request parameter instance used to set all parameters for the request.</param>
        /// <returns>Returns an instance of <see cref="GetAttendantEmailProfilesResponses" /> containing the result of the call.</returns>
        public Task<AttendantEmailProfilesResource.GetAttendantEmailProfilesResponses> GetAttendantEmailProfiles(AttendantEmailProfilesResource.GetAttendantEmailProfilesRequestParameters requestParameters)
        {
            // Checked before the try block, so a missing argument throws straight from this call
            // instead of through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Holds the numeric status so the switch can match plain integer cases; it is captured
            // by the continuation and written only there.
            int statusCode = -1;

            // Everything up to CallAsync runs synchronously, so an ArgumentException from GetUri
            // (missing session id) surfaces to the caller directly; the catch only rethrows with
            // the original stack trace and adds no handling.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // hands it back as the task result.
                AttendantEmailProfilesResource.GetAttendantEmailProfilesResponses responses = new AttendantEmailProfilesResource.GetAttendantEmailProfilesResponses();

                // The URI is built first: if the session id is absent GetUri throws, so no headers
                // are read and no request is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET with no body; the header dictionary carries the CSRF token, the cookie and
                // an optional Range.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the mapping run on the thread that completes the call,
                // and TaskScheduler.Default keeps it off any ambient scheduler; with
                // CancellationToken.None the continuation always runs, including after a fault or
                // a cancellation of the call.
                return task.ContinueWith<AttendantEmailProfilesResource.GetAttendantEmailProfilesResponses>(t =>
                {
                    // A faulted call is rethrown as its AggregateException, so the returned task
                    // faults with that AggregateException nested inside its own. A canceled call
                    // is not faulted; it reaches t.Result, which throws there instead.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;

                    // The response is disposed once the body has been read, on every path out of
                    // the switch, so nothing taken from it may depend on it staying open after
                    // this block.
                    using (response)
                    {
                        // Recorded before any body is read, so the Perform... methods still see
                        // the real code when the body is null or the code has no case below.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Integer cases, so their order does not matter; each one either returns
                        // early with a parsed body or breaks to the shared return below.
                        switch (statusCode)
                        {
                    
                            // Content-Range is read before the body, so it stays set even if the
                            // body turns out to be null; per its property comment it tells which
                            // portion of the list came back for a Range request.
                            case 200:
                            
                                responses.Content_Range = response.GetHeader("Content-Range");
                            
                                {
                                    // If ReadResponseAsString gives null, nothing is parsed and
                                    // control falls to the break, returning responses with
                                    // StatusCode 200 but Response200 null; PerformIfResponseIs200
                                    // then calls its handler with null.
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        // A 200 body is parsed as the collection contract; every
                                        // error case below parses ErrorDataContract instead.
                                        var result = AttendantEmailProfilesDataContract.CreateFromJson(responseObject);
                                        responses.Response200 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 400:
                            
                                {
                                    // Each error case follows the same pattern: read the body,
                                    // parse it as ErrorDataContract if it is not null, store it in
                                    // the slot named after the code and return early.
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response400 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 401:
                            
                                // The WWW-Authenticate header is stored for 401 only, again before
                                // the body so it survives a null body.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response401 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 500:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response500 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 410:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response410 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                        
                        }
                        // Reached for codes without a case (for example 403 or 404 on this list
                        // call) and for null bodies: responses then carries only StatusCode and
                        // any header read above, and PerformDefault or PerformOnFailureResponse
                        // are the branches that fire.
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
        /// Gets the attributes and sub-collections of the specified EmailProfile.<p><b>Required Permission(s):</b> Configuration.ViewEmailProfiles or Configuration.ViewOthersEmailProfiles</p>
        /// </summary>
        /// <param name="requestParameters">Request parameter instance used to set all parameters for the request.</param>
        /// <returns>Returns an instance of <see cref="GetAttendantEmailProfileResponses" /> containing the result of the call.</returns>
        public Task<AttendantEmailProfilesResource.GetAttendantEmailProfileResponses> GetAttendantEmailProfile(AttendantEmailProfilesResource.GetAttendantEmailProfileRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            int statusCode = -1;

            try
            {
                // Mirrors the list method, but this request also needs Id, so GetUri can throw for
                // a missing id as well as a missing session id, still before any call is made.
                AttendantEmailProfilesResource.GetAttendantEmailProfileResponses responses = new AttendantEmailProfilesResource.GetAttendantEmailProfileResponses();

                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                return task.ContinueWith<AttendantEmailProfilesResource.GetAttendantEmailProfileResponses>(t =>
                {
                    // Same fault handling as the list call: the returned task faults with the
                    // call's AggregateException nested inside.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;

                    using (response)
                    {
                        // Status is recorded first for the same reason as in the list call; unlike
                        // it, no Content-Range header is read on this path.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // The switch compares integers, so listing 403 and 404 before 401 here has
                        // no effect on which branch runs.
                        switch (statusCode)
                        {
                    
                            case 200:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        // A 200 body is parsed as the single-item contract, not
                                        // the collection one.
                                        var result = AttendantEmailProfileDataContract.CreateFromJson(responseObject);
                                        responses.Response200 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 400:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response400 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            // 403 and 404 are handled here but not by the list call, which is why
                            // Response403 and Response404 exist only on the single-item responses
                            // class.
                            case 403:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response403 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 404:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response404 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 500:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response500 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 401:
                            
                                // 401 keeps the WWW-Authenticate header, read before the body as
                                // in the list call.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response401 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                            case 410:
                            
                                {
                                    var responseObject = response.ReadResponseAsString();
                                    if (responseObject != null)
                                    {
                                        var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseObject);
                                        responses.Response410 = result;
                                        return responses;
                                    }
                                }
                                
                                break;
                        
                        }
                        // Codes without a case and null bodies end here with only StatusCode, plus
                        // the header for a 401, set.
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
        /// Contains the available parameters for calling GetAttendantEmailProfiles.
        /// </summary>
        public class GetAttendantEmailProfilesRequestParameters
        {
            #region Query Parameters
            
            /// <summary>
            /// Adds HTTP partial content to the HTTP request that will start at the range specified, <see cref="RangeParameter.StartPosition" />, and read through the end range, <see cref="RangeParameter.EndPosition" />, specified.
            /// </summary>
            public RangeParameter Range { get; set; }
            
            /// <summary>
            /// Specifies property names (case-insensitive) to return in the Json response (comma separated), supports multiple levels using dot notation.
            /// </summary>
            public String Select { get; set; }
            
            /// <summary>
            /// Filters resources based on specific resource property values using mongoDb syntax.
            /// </summary>
            public String Where { get; set; }
            
            /// <summary>
            /// Sorts resources based on specific resource property values (comma separated), can use asc/desc.
            /// </summary>
            public String OrderBy { get; set; }
            
            /// <summary>
            /// Indicates whether to filter items based on rights that the user has for this operation.
            /// </summary>
            public String RightsFilter { get; set; }
            
            #endregion // Query Parameters
            /// <summary>
            /// Builds the path from the session id read through the utility; a missing value or a
            /// non-string one (the as cast turns it into null) throws ArgumentException naming
            /// sessionId.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameterValue == null)
                     throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The session id is escaped as one path segment; e.g. session id abc gives
                // /icws/abc/configuration/attendant-email-profiles. The invariant culture keeps
                // the formatting independent of the thread's culture.
                var uriWithTemplateFilledInAandQuery = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/attendant-email-profiles", Uri.EscapeDataString(sessionIdParameterValue));

                // CreateUri receives the relative path and a query string that is empty when no
                // query parameter is set.
                return webServiceUtility.CreateUri(uriWithTemplateFilledInAandQuery, GetQueryString());
            }
            /// <summary>
            /// Appends each non-null parameter in the fixed order select, where, orderBy,
            /// rightsFilter, each with a leading &amp; and an escaped value, then drops the first
            /// character. Example: Select = "name" and OrderBy = "name desc" build
            /// &amp;select=name&amp;orderBy=name%20desc, returned as
            /// select=name&amp;orderBy=name%20desc. An empty string is not null, so it still adds a
            /// key with no value, such as select=.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                var selectQueryParameterValue = this.Select;
                if (selectQueryParameterValue != null)
                {
                    // Uri.EscapeDataString percent-encodes reserved characters, so a where value
                    // containing & or = stays one parameter instead of splitting the query.
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectQueryParameterValue));
                }
                var whereQueryParameterValue = this.Where;
                if (whereQueryParameterValue != null)
                {
                    queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(whereQueryParameterValue));
                }
                var orderByQueryParameterValue = this.OrderBy;
                if (orderByQueryParameterValue != null)
                {
                    queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByQueryParameterValue));
                }
                var rightsFilterQueryParameterValue = this.RightsFilter;
                if (rightsFilterQueryParameterValue != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterQueryParameterValue));
                }

                // Length is above zero only if at least one pair was added, and every pair starts
                // with &, so skipping index 0 removes exactly that one separator.
                if (queryStringBuilder.Length > 0)
                {
                    // Remove leading & since this will be appending as a query string
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                else
                {
                    // With no parameter set, an empty string is returned rather than a lone
                    // separator.
                    return String.Empty;
                }
            }
            /// <summary>
            /// Collects request headers: the CSRF token and cookie come from the session and are
            /// left out when absent or not strings; Range comes from this object.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary on each call, so a caller changing it does not affect later
                // requests.
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var csrfTokenParameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenParameterValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenParameterValue;
                }
                
                // Cookie is read the same way; a session without one simply sends no Cookie header
                // from here.
                var cookieParameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameterValue != null)
                {
                    headerParameters["Cookie"] = cookieParameterValue;
                }
                
                var rangeParameterValue = Range;
                if (rangeParameterValue != null)
                {
                    // The RangeParameter object itself is stored, not a formatted string, which is
                    // why the dictionary's values are typed object; turning it into header text is
                    // left to whatever consumes the dictionary.
                    headerParameters["Range"] = rangeParameterValue;
                }
                return headerParameters;
            }
        }
        /// <summary>
        /// Contains all of the possible responses for GetAttendantEmailProfiles.
        /// </summary>
        public class GetAttendantEmailProfilesResponses
        {
            /// <summary>
            /// Gets or sets a value indicating which portion of resource was returned.
            /// </summary>
            public String Content_Range { get; internal set; }
        
            /// <summary>
            /// Gets or sets a value if Response401 Unauthorized.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
        
            /// <summary>
            /// Internal, so code outside the assembly reaches the parsed body only through the
            /// handler passed to PerformIfResponseIs200.
            /// </summary>
            internal AttendantEmailProfilesDataContract Response200 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 200 response.
            /// </summary>
            public void PerformIfResponseIs200(Action<AttendantEmailProfilesDataContract> handler)
            { 
                // A null handler is ignored rather than throwing; every Perform... method in both
                // responses classes does the same.
                if (handler == null)
                {
                    return;
                }
                // The test uses StatusCode, not whether Response200 was set, so a 200 with a null
                // body still runs the handler and passes it null.
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler(this.Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 400 response.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(this.Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 500 response.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 401 response.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(this.Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 410 response.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(this.Response410);
            }
        
            /// <summary>
            /// Treats 200 through 299 inclusive as success: 204 passes, while 199 and 300 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return 200 <= intStatusCode && 300 > intStatusCode;
            }
            /// <summary>
            /// Provides a method to allow custom handling of a 200-299 responses.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // PerformOnSuccessResponse and PerformOnFailureResponse test the same predicate
                // with opposite results, so for any status exactly one of them runs a non-null
                // handler.
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            /// <summary>
            /// Provides a method to allow custom handling of all responses with a status code other than 200-299.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Every code outside 200–299 lands here, both those with a parsed error body and
                // those the switch never handled.
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            /// <summary>
            /// Provides a method to allow custom handling of any response not defined by the API.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // These five codes match the switch cases of GetAttendantEmailProfiles; any other
                // code, e.g. 403 or 304, reaches the handler. A code added to that switch has to
                // be added here too, or PerformDefault also fires for it.
                if ( (int)this.StatusCode == 200 || (int)this.StatusCode == 400 || (int)this.StatusCode == 500 || (int)this.StatusCode == 401 || (int)this.StatusCode == 410)
                {
                    return;
                }
                handler(this.StatusCode);
            }
            /// <summary>
            /// Gets or sets the <see cref="HttpStatusCode" /> returned from the call that produced the current response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        /// <summary>
        /// Contains the available parameters for calling GetAttendantEmailProfile.
        /// </summary>
        public class GetAttendantEmailProfileRequestParameters
        {
            #region Path Parameters
            /// <summary>
            /// Identifies a specific item in the collection. Typically this is the Name of the item.
            /// </summary>
            public String Id { get; set; }
            
            #endregion // Path Parameters
            #region Query Parameters
            
            /// <summary>
            /// Specifies property names (case-insensitive) to return in the Json response (comma separated), supports multiple levels using dot notation.
            /// </summary>
            public String Select { get; set; }
            
            /// <summary>
            /// Indicates whether to filter items based on rights that the user has for this operation.
            /// </summary>
            public String RightsFilter { get; set; }
            
            #endregion // Query Parameters
            /// <summary>
            /// Both the session id and Id are required; either one missing throws ArgumentException
            /// with the matching parameter name before anything is built.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdParameterValue = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionIdParameterValue == null)
                     throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var idTemplateParameter = Id;
                if (idTemplateParameter == null)
                     throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Both values are escaped as single path segments; e.g. session abc and Id "Sales
                // Team" give /icws/abc/configuration/attendant-email-profiles/Sales%20Team, and a
                // slash inside Id becomes %2F instead of adding a path level.
                var uriWithTemplateFilledInAandQuery = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/attendant-email-profiles/{1}", Uri.EscapeDataString(sessionIdParameterValue), Uri.EscapeDataString(idTemplateParameter));

                return webServiceUtility.CreateUri(uriWithTemplateFilledInAandQuery, GetQueryString());
            }
            /// <summary>
            /// Same scheme as the list query builder, limited to select and rightsFilter in that
            /// order; e.g. only RightsFilter = "view" gives rightsFilter=view.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                var selectQueryParameterValue = this.Select;
                if (selectQueryParameterValue != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectQueryParameterValue));
                }
                var rightsFilterQueryParameterValue = this.RightsFilter;
                if (rightsFilterQueryParameterValue != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterQueryParameterValue));
                }

                if (queryStringBuilder.Length > 0)
                {
                    // Remove leading & since this will be appending as a query string
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
                }
                else
                {
                    return String.Empty;
                }
            }
            /// <summary>
            /// Same session headers as the list call; this class has no Range parameter, so a
            /// single-item request never gets a Range header from here.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var csrfTokenParameterValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenParameterValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenParameterValue;
                }
                
                var cookieParameterValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieParameterValue != null)
                {
                    headerParameters["Cookie"] = cookieParameterValue;
                }
                return headerParameters;
            }
        }
        /// <summary>
        /// Contains all of the possible responses for GetAttendantEmailProfile.
        /// </summary>
        public class GetAttendantEmailProfileResponses
        {
            /// <summary>
            /// Gets or sets a value if Response401 Unauthorized.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
        
            /// <summary>
            /// The single-item body, reachable from outside the assembly only through
            /// PerformIfResponseIs200.
            /// </summary>
            internal AttendantEmailProfileDataContract Response200 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 200 response.
            /// </summary>
            public void PerformIfResponseIs200(Action<AttendantEmailProfileDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.OK)
                {
                    return;
                }
                handler(this.Response200);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 400 response.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(this.Response400);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 403 response.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                // The 403 and 404 handlers exist only on this class, matching the extra cases in
                // GetAttendantEmailProfile.
                if (this.StatusCode != HttpStatusCode.Forbidden)
                {
                    return;
                }
                handler(this.Response403);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 404 response.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }
                handler(this.Response404);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 500 response.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.Response500);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 401 response.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(this.Response401);
            }
            
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Provides a method to allow custom handling of a 410 response.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            { 
                if (handler == null)
                {
                    return;
                }
                if (this.StatusCode != HttpStatusCode.Gone)
                {
                    return;
                }
                handler(this.Response410);
            }
        
            /// <summary>
            /// Same 200–299 test as the list responses class.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int)statusCode;
                return 200 <= intStatusCode && 300 > intStatusCode;
            }
            /// <summary>
            /// Provides a method to allow custom handling of a 200-299 responses.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            /// <summary>
            /// Provides a method to allow custom handling of all responses with a status code other than 200-299.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }
            /// <summary>
            /// Provides a method to allow custom handling of any response not defined by the API.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }
                // Seven codes here, the five of the list call plus 403 and 404, matching this
                // method's switch; a code such as 409 reaches the handler.
                if ( (int)this.StatusCode == 200 || (int)this.StatusCode == 400 || (int)this.StatusCode == 403 || (int)this.StatusCode == 404 || (int)this.StatusCode == 500 || (int)this.StatusCode == 401 || (int)this.StatusCode == 410)
                {
                    return;
                }
                handler(this.StatusCode);
            }
            /// <summary>
            /// Gets or sets the <see cref="HttpStatusCode" /> returned from the call that produced the current response.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
