/*
 * Sends create, list, read and update HTTP requests for organizations under a session-scoped
 * journeymap path and turns each reply into a typed result. Each public method on
 * OrganizationResource checks its arguments, asks its paired request-parameters class for the URI
 * and headers, starts the call through the shared IWebServiceUtility, and attaches a continuation
 * that records the status code and deserializes the body into its paired responses class. Callers
 * read that result through the Perform methods keyed on status code, because the deserialized
 * bodies are internal. The session id, CSRF token and cookie all come from the utility's session
 * parameters, so a session id must be stored there before any call, or URI building throws.
 */
namespace PELMEDEX.ICWS.Journeymap
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Globalization;
    using global::System.Linq;
    using global::System.Net;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using PELMEDEX.ICWS.Common;
    using PELMEDEX.WebServices.Core;

    /// <summary>
    /// Holds no state beyond the utility; every call creates its own URI, headers and responses
    /// object, so calls made on one instance never share results.
    /// </summary>
    public class OrganizationResource : IResource
    {
        /// <summary>
        /// Source of every session parameter, URI and HTTP call this class makes, and passed on to
        /// each request-parameters class; it is stored as given, so a null value only shows up once
        /// a method tries to build a URI.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="OrganizationResource" /> class using the given <see cref="IWebServiceUtility" />.
        /// </summary>
        public OrganizationResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        /// <summary>
        /// Add a new organization to the CIC system.
        ///
        /// Warning: This is a preview API and is subject to change in a future release. Use at your own risk.
        ///
        ///
        /// Required rights: Administration &gt; People Accounts &gt; Organizations.Create or
        /// Administration &gt; Users &gt; Edit Another User &gt; Organization Edit
        /// </summary>
        public Task<AddOrganizationResponses> AddOrganization(AddOrganizationRequestParameters requestParameters, OrganizationEntryDataContract request)
        {
            // Both null checks throw synchronously from AddOrganization itself, before any task
            // exists, so callers see them as ordinary exceptions rather than as a faulted task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            // Assigned inside the continuation, which captures it by closure, so it holds -1 until
            // the reply arrives.
            var statusCode = -1;

            // Anything thrown while building the URI or headers, serializing the body or starting
            // the call is rethrown unchanged, so those failures also reach the caller
            // synchronously instead of through the returned task.
            try
            {                
                // Created before the call and captured by the continuation, this object is filled
                // in there and is also the value the returned task completes with.
                var responses = new AddOrganizationResponses();
                // Throws ArgumentException when no string session id is stored in the utility,
                // which stops the request before anything is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Holds only the CSRF token and cookie, and only when the session has them;
                // neither is required for the call to go out.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                

                // The request is serialized to JSON here on the calling thread, before the call
                // starts, so a serialization failure surfaces through the rethrowing catch rather
                // than through the task.
                var task = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // No OnlyOnRanToCompletion option is given, so the continuation runs whether the
                // call succeeded or not; ExecuteSynchronously lets it run on the thread that
                // completed the call, and TaskScheduler.Default keeps it off any ambient scheduler
                // such as a UI context.
                return task.ContinueWith(t =>
                {
                    // A faulted call rethrows the antecedent's AggregateException, so the returned
                    // task faults with that aggregate wrapped in a second one. A canceled call is
                    // not IsFaulted; it passes this check, and reading t.Result below throws
                    // instead, which faults the returned task as well.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The reply is disposed when this block ends, so the body and the
                    // WWW-Authenticate header must be read inside it; every return below sits
                    // within the using and still disposes it.
                    using (var result = t.Result)
                    {
                        // Recorded before any branch so that every path, including unknown codes
                        // and empty bodies, yields a result whose StatusCode drives the Perform
                        // methods.
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int) result.StatusCode;
                        // Each listed code reads the body and, when it is non-null, deserializes
                        // it into the matching Response property and returns at once; a null body
                        // falls through to break and the final return, leaving that property null.
                        switch (statusCode)
                        {
                            
                            // 201 is the success code for creation; its body deserializes into an
                            // OrganizationEntryIdDataContract rather than into the entry type that
                            // was sent.
                            case 201:                            
                                var body201 = result.ReadResponseAsString();
					            if (body201 != null)
                                {
                                    var deserializedResponse201 = OrganizationEntryIdDataContract.CreateFromJson(body201);
                                    responses.Response201 = deserializedResponse201;
                                    return responses;
                                }
                                break;
                            
                            // 400, 403, 503, 500, 401 and 410 all share ErrorDataContract, so only
                            // the property a body lands in tells them apart.
                            case 400:                            
                                var body400 = result.ReadResponseAsString();
					            if (body400 != null)
                                {
                                    var deserializedResponse400 = ErrorDataContract.CreateFromJson(body400);
                                    responses.Response400 = deserializedResponse400;
                                    return responses;
                                }
                                break;
                            
                            case 403:                            
                                var body403 = result.ReadResponseAsString();
					            if (body403 != null)
                                {
                                    var deserializedResponse403 = ErrorDataContract.CreateFromJson(body403);
                                    responses.Response403 = deserializedResponse403;
                                    return responses;
                                }
                                break;
                            
                            case 503:                            
                                var body503 = result.ReadResponseAsString();
					            if (body503 != null)
                                {
                                    var deserializedResponse503 = ErrorDataContract.CreateFromJson(body503);
                                    responses.Response503 = deserializedResponse503;
                                    return responses;
                                }
                                break;
                            
                            case 500:                            
                                var body500 = result.ReadResponseAsString();
					            if (body500 != null)
                                {
                                    var deserializedResponse500 = ErrorDataContract.CreateFromJson(body500);
                                    responses.Response500 = deserializedResponse500;
                                    return responses;
                                }
                                break;

                            
                            // The header is copied before the body is read and is kept even when
                            // the body is null, so a 401 with no body still carries
                            // WWW_Authenticate.
                            case 401:
                                responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                
                                var body401 = result.ReadResponseAsString();
					            if (body401 != null)
                                {
                                    var deserializedResponse401 = ErrorDataContract.CreateFromJson(body401);
                                    responses.Response401 = deserializedResponse401;
                                    return responses;
                                }
                                break;
                            
                            case 410:                            
                                var body410 = result.ReadResponseAsString();
					            if (body410 != null)
                                {
                                    var deserializedResponse410 = ErrorDataContract.CreateFromJson(body410);
                                    responses.Response410 = deserializedResponse410;
                                    return responses;
                                }
                                break;

                            // Unlisted codes skip the body entirely and the result carries only
                            // StatusCode. For a 200, for example, only PerformOnSuccessResponse
                            // and PerformDefault would call their handlers.
                            default:
                                break;
                        }

                        // Reached by null bodies and by unlisted codes alike; the object returned
                        // is the same one created before the call.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                

                throw;
            }            
        }/// <summary>
        /// Get a list of all organizations.
        ///
        /// Warning: This is a preview API and is subject to change in a future release. Use at your own risk.
        ///
        ///
        /// Required rights: Administration &gt; People Accounts &gt; Organizations.Create or
        /// Administration &gt; Users &gt; Edit Another User &gt; Organization Edit
        /// </summary>
        public Task<GetOrganizationsResponses> GetOrganizations(GetOrganizationsRequestParameters requestParameters)
        {
            // Only the parameters object is checked; a GET sends no body, so there is no request
            // argument.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {                
                var responses = new GetOrganizationsResponses();
                // Select and Where are read while GetUri builds the query string, so they must be
                // set on requestParameters before this call.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                

                // A null body is passed for GET, unlike the POST and PUT calls, which serialize a
                // contract first.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var result = t.Result)
                    {
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int) result.StatusCode;
                        switch (statusCode)
                        {
                            
                            // 200 carries the list payload as OrganizationInfoListDataContract;
                            // the six error cases match AddOrganization's in a different order,
                            // which has no effect because each case label is distinct.
                            case 200:                            
                                var body200 = result.ReadResponseAsString();
					            if (body200 != null)
                                {
                                    var deserializedResponse200 = OrganizationInfoListDataContract.CreateFromJson(body200);
                                    responses.Response200 = deserializedResponse200;
                                    return responses;
                                }
                                break;
                            
                            case 403:                            
                                var body403 = result.ReadResponseAsString();
					            if (body403 != null)
                                {
                                    var deserializedResponse403 = ErrorDataContract.CreateFromJson(body403);
                                    responses.Response403 = deserializedResponse403;
                                    return responses;
                                }
                                break;
                            
                            case 400:                            
                                var body400 = result.ReadResponseAsString();
					            if (body400 != null)
                                {
                                    var deserializedResponse400 = ErrorDataContract.CreateFromJson(body400);
                                    responses.Response400 = deserializedResponse400;
                                    return responses;
                                }
                                break;
                            
                            case 503:                            
                                var body503 = result.ReadResponseAsString();
					            if (body503 != null)
                                {
                                    var deserializedResponse503 = ErrorDataContract.CreateFromJson(body503);
                                    responses.Response503 = deserializedResponse503;
                                    return responses;
                                }
                                break;
                            
                            case 500:                            
                                var body500 = result.ReadResponseAsString();
					            if (body500 != null)
                                {
                                    var deserializedResponse500 = ErrorDataContract.CreateFromJson(body500);
                                    responses.Response500 = deserializedResponse500;
                                    return responses;
                                }
                                break;

                            
                            case 401:
                                // As in the other calls, only this branch sets WWW_Authenticate;
                                // for any other status the property stays null.
                                responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                
                                var body401 = result.ReadResponseAsString();
					            if (body401 != null)
                                {
                                    var deserializedResponse401 = ErrorDataContract.CreateFromJson(body401);
                                    responses.Response401 = deserializedResponse401;
                                    return responses;
                                }
                                break;
                            
                            case 410:                            
                                var body410 = result.ReadResponseAsString();
					            if (body410 != null)
                                {
                                    var deserializedResponse410 = ErrorDataContract.CreateFromJson(body410);
                                    responses.Response410 = deserializedResponse410;
                                    return responses;
                                }
                                break;

                            // An unlisted success such as 204 is handled like any unknown code: no
                            // body is read and Response200 stays null.
                            default:
                                break;
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                

                throw;
            }            
        }/// <summary>
        /// Get a single organization.
        ///
        /// Warning: This is a preview API and is subject to change in a future release. Use at your own risk.
        ///
        ///
        /// Required rights: Administration &gt; People Accounts &gt; Organizations.Create or
        /// Administration &gt; Users &gt; Edit Another User &gt; Organization Edit
        /// </summary>
        public Task<GetOrganizationResponses> GetOrganization(GetOrganizationRequestParameters requestParameters)
        {
            // The organization id is not checked here; GetUri below throws ArgumentException for a
            // null OrganizationId, still synchronously and before any request starts.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {                
                var responses = new GetOrganizationResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                

                // Reads a single organization from the id-specific path built by
                // GetOrganizationRequestParameters; no body is sent.
                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The disposed reply is never handed to the caller; only the deserialized
                    // contracts and status survive past this block.
                    using (var result = t.Result)
                    {
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int) result.StatusCode;
                        switch (statusCode)
                        {
                            
                            case 200:                            
                                var body200 = result.ReadResponseAsString();
					            if (body200 != null)
                                {
                                    // A 200 body here becomes an OrganizationInfoDataContract
                                    // rather than the list contract GetOrganizations uses.
                                    var deserializedResponse200 = OrganizationInfoDataContract.CreateFromJson(body200);
                                    responses.Response200 = deserializedResponse200;
                                    return responses;
                                }
                                break;
                            
                            case 403:                            
                                var body403 = result.ReadResponseAsString();
					            if (body403 != null)
                                {
                                    var deserializedResponse403 = ErrorDataContract.CreateFromJson(body403);
                                    responses.Response403 = deserializedResponse403;
                                    return responses;
                                }
                                break;
                            
                            case 400:                            
                                var body400 = result.ReadResponseAsString();
					            if (body400 != null)
                                {
                                    var deserializedResponse400 = ErrorDataContract.CreateFromJson(body400);
                                    responses.Response400 = deserializedResponse400;
                                    return responses;
                                }
                                break;
                            
                            case 503:                            
                                var body503 = result.ReadResponseAsString();
					            if (body503 != null)
                                {
                                    var deserializedResponse503 = ErrorDataContract.CreateFromJson(body503);
                                    responses.Response503 = deserializedResponse503;
                                    return responses;
                                }
                                break;
                            
                            case 500:                            
                                var body500 = result.ReadResponseAsString();
					            if (body500 != null)
                                {
                                    var deserializedResponse500 = ErrorDataContract.CreateFromJson(body500);
                                    responses.Response500 = deserializedResponse500;
                                    return responses;
                                }
                                break;

                            
                            case 401:
                                responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                
                                var body401 = result.ReadResponseAsString();
					            if (body401 != null)
                                {
                                    var deserializedResponse401 = ErrorDataContract.CreateFromJson(body401);
                                    responses.Response401 = deserializedResponse401;
                                    return responses;
                                }
                                break;
                            
                            case 410:                            
                                var body410 = result.ReadResponseAsString();
					            if (body410 != null)
                                {
                                    var deserializedResponse410 = ErrorDataContract.CreateFromJson(body410);
                                    responses.Response410 = deserializedResponse410;
                                    return responses;
                                }
                                break;

                            // Other codes leave every Response property null; only StatusCode is
                            // set.
                            default:
                                break;
                        }

                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                

                throw;
            }            
        }/// <summary>
        /// Update an existing organization.
        ///
        /// Warning: This is a preview API and is subject to change in a future release. Use at your own risk.
        ///
        ///
        /// Required rights: Administration &gt; People Accounts &gt; Organizations.Create or
        /// Administration &gt; Users &gt; Edit Another User &gt; Organization Edit
        /// </summary>
        public Task<UpdateOrganizationResponses> UpdateOrganization(UpdateOrganizationRequestParameters requestParameters, EditableOrgEntryDataContract request)
        {
            // Both the parameters and the edited entry must be non-null; the OrganizationId inside
            // the parameters is checked later, in GetUri.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;

            try
            {                
                var responses = new UpdateOrganizationResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                

                // PUT sends the serialized EditableOrgEntryDataContract to the organization's own
                // path, the same path GetOrganization reads from.
                var task = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var result = t.Result)
                    {
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int) result.StatusCode;
                        // There is no case for 204, the code UpdateOrganizationResponses treats as
                        // its success reply; it goes to default, so a successful update yields a
                        // result with only StatusCode set, which PerformIfResponseIs204 checks
                        // without needing a body.
                        switch (statusCode)
                        {
                            
                            case 403:                            
                                var body403 = result.ReadResponseAsString();
					            if (body403 != null)
                                {
                                    var deserializedResponse403 = ErrorDataContract.CreateFromJson(body403);
                                    responses.Response403 = deserializedResponse403;
                                    return responses;
                                }
                                break;
                            
                            case 400:                            
                                var body400 = result.ReadResponseAsString();
					            if (body400 != null)
                                {
                                    var deserializedResponse400 = ErrorDataContract.CreateFromJson(body400);
                                    responses.Response400 = deserializedResponse400;
                                    return responses;
                                }
                                break;
                            
                            case 503:                            
                                var body503 = result.ReadResponseAsString();
					            if (body503 != null)
                                {
                                    var deserializedResponse503 = ErrorDataContract.CreateFromJson(body503);
                                    responses.Response503 = deserializedResponse503;
                                    return responses;
                                }
                                break;
                            
                            case 500:                            
                                var body500 = result.ReadResponseAsString();
					            if (body500 != null)
                                {
                                    var deserializedResponse500 = ErrorDataContract.CreateFromJson(body500);
                                    responses.Response500 = deserializedResponse500;
                                    return responses;
                                }
                                break;

                            
                            case 401:
                                responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                
                                var body401 = result.ReadResponseAsString();
					            if (body401 != null)
                                {
                                    var deserializedResponse401 = ErrorDataContract.CreateFromJson(body401);
                                    responses.Response401 = deserializedResponse401;
                                    return responses;
                                }
                                break;
                            
                            case 410:                            
                                var body410 = result.ReadResponseAsString();
					            if (body410 != null)
                                {
                                    var deserializedResponse410 = ErrorDataContract.CreateFromJson(body410);
                                    responses.Response410 = deserializedResponse410;
                                    return responses;
                                }
                                break;

                            default:
                                break;
                        }

                        // For a 204 this is the return taken, with every error property still
                        // null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                

                throw;
            }            
        }    public class AddOrganizationRequestParameters
    {
    /// <summary>
    /// Builds the create URI from the session id alone; no organization id appears in the path, and
    /// the id comes back in the 201 body instead.
    /// </summary>
    internal Uri GetUri(IWebServiceUtility webServiceUtility)
    {
        
        
        
        
        // The as-cast turns a stored value of any non-string type into null, so a wrong type is
        // reported the same way as an absent value.
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
        
        if (sessionId == null)
        {
            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        // Escaping keeps the session id a single path segment: a slash becomes %2F and a space
        // %20. InvariantCulture keeps the formatting independent of the current culture.
        var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/organization", Uri.EscapeDataString(sessionId));

      // Path and query string are handed to the utility, which decides how they join its base
      // address; the query string here is always empty.
      return webServiceUtility.CreateUri(path, GetQueryString());
    }

    /// <summary>
    /// Creation takes no query options, so this returns an empty string on every call.
    /// </summary>
    private string GetQueryString()
    {
    
    
      
      
      
      return string.Empty;
    }

    /// <summary>
    /// Returns a new dictionary per call holding zero, one or two entries, depending on which
    /// session values are present; nothing is added for an absent value, so a request can go out
    /// with neither header.
    /// </summary>
    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
    {
        var header = new Dictionary<string, object>();

        
        // The token is sent under the same name it is stored under in the session; as with the
        // session id, a non-string value counts as absent.
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        
        if (iNINICWSCSRFToken != null)
        {
            header["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        
        // The cookie string is forwarded whole as the Cookie header.
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
        
        if (cookie != null)
        {
            header["Cookie"] = cookie;
        }

        return header;
    }
    }
    
    
    
    /// <summary>
    /// Result of AddOrganization: the continuation fills StatusCode and at most one Response
    /// property, and callers react through handlers that run only when the stored status matches.
    /// Several handlers can fire for one reply; a 403, for example, triggers PerformIfResponseIs403
    /// and PerformOnFailureResponse but not PerformDefault.
    /// </summary>
    public class AddOrganizationResponses
    {
        /// <summary>
        /// Set only on a 401 reply; for every other status it stays null.
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
    
        /// <summary>
        /// Internal, so callers reach it only through PerformIfResponseIs201; it stays null when
        /// the 201 reply had no body.
        /// </summary>
        internal OrganizationEntryIdDataContract Response201 { get; set; }
        /// <summary>
        /// Checks only StatusCode, not whether a body was read, so the handler may receive null for
        /// a 201 with an empty body. A null handler is ignored without error.
        /// </summary>
        public void PerformIfResponseIs201(Action<OrganizationEntryIdDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.Created)
            {
                return;
            }

            handler(Response201);
        }
            
        /// <summary>
        /// Each error property below follows the same pattern: filled only when its code came back
        /// with a body, otherwise null.
        /// </summary>
        internal ErrorDataContract Response400 { get; set; }
        public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response403 { get; set; }
        public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response503 { get; set; }
        public void PerformIfResponseIs503(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.ServiceUnavailable)
            {
                return;
            }

            handler(Response503);
        }
            
        internal ErrorDataContract Response500 { get; set; }
        public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response401 { get; set; }
        /// <summary>
        /// The 401 handler gets only the error body; the challenge header is available separately
        /// through WWW_Authenticate.
        /// </summary>
        public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response410 { get; set; }
        public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
        /// Treats 200 through 299 as success: 201 and 204 pass, while 199 and 300 fail. Every code,
        /// listed or not, falls on exactly one side.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var statusCodeInt = (int)statusCode; 
            return (statusCodeInt >= 200 && statusCodeInt < 300);
        }       
        
        /// <summary>
        /// Runs for any 2xx, including codes the switch does not list, such as 200, for which
        /// Response201 stays null.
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
        /// Runs for every non-2xx status, including the error codes that have their own methods, so
        /// a 500 calls both this handler and the one given to PerformIfResponseIs500.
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
        /// Runs only for codes that have no dedicated PerformIfResponseIs method, acting as a
        /// catch-all for replies the switch did not deserialize.
        /// </summary>
        public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }

            // The array holds the seven codes the switch in AddOrganization handles; it must stay
            // in step with those cases, since a code added in only one place would either go
            // undeserialized yet be skipped here, or reach both its own handler and this one.
            var unmatchedStatusCodes = new[]
		    {                   
			    201,
			    400,
			    403,
			    503,
			    500,
			    401,
			    410,
		    };
            // Example: 404 is not in the array, so the handler receives NotFound; 410 is in it, so
            // nothing runs.
            if (unmatchedStatusCodes.Contains((int) StatusCode))
            {
                return;
            }

            handler(StatusCode);
         }

        /// <summary>
        /// The setter is public; a responses object built outside this class starts at 0, which
        /// counts as a failure and matches no listed code, so both PerformOnFailureResponse and
        /// PerformDefault would fire for it.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        
    }
    /// <summary>
    /// Carries the optional select and where values for the list call; both may stay null,
    /// producing a URI with no query string.
    /// </summary>
    public class GetOrganizationsRequestParameters
    {
    /// <summary>
    /// The list of fields to include in the response data.
    /// </summary>
    public string Select { get; set; }
      
    /// <summary>
    /// Query parameters used to reduce the number of results that meet certain criteria.
    /// </summary>
    public string Where { get; set; }
    
    /// <summary>
    /// Same session-only path as the create call; listing and creating differ only in HTTP method
    /// and query string.
    /// </summary>
    internal Uri GetUri(IWebServiceUtility webServiceUtility)
    {
        
        
        
        
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
        
        if (sessionId == null)
        {
            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/organization", Uri.EscapeDataString(sessionId));

      return webServiceUtility.CreateUri(path, GetQueryString());
    }

    /// <summary>
    /// Each non-null value is appended with a leading ampersand, and the first character is cut off
    /// at the end, so the result never starts with one.
    /// </summary>
    private string GetQueryString()
    {
    
        var queryStringBuilder = new StringBuilder();
        
      var selectQuery = Select;
      // An empty string is not null, so a Select of "" still adds select= with no value.
      if (selectQuery != null)
      {
        // Values are escaped with Uri.EscapeDataString, so a select of a b is sent as
        // select=a%20b.
        queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectQuery));
      }
      
      var whereQuery = Where;
      if (whereQuery != null)
      {
        queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(whereQuery));
      }
      
      
      // Worked example: Select = name and Where = null give &select=name, 12 characters, and
      // ToString(1, 11) returns select=name. With both set, &select=a&where=b becomes
      // select=a&where=b. With neither, the builder is empty and string.Empty is returned.
      return queryStringBuilder.Length > 0
          ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
          : string.Empty;
    }

    /// <summary>
    /// Same header rules as for creation: only session values that are present and are strings are
    /// forwarded.
    /// </summary>
    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
    {
        var header = new Dictionary<string, object>();

        
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        
        if (iNINICWSCSRFToken != null)
        {
            header["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
        
        if (cookie != null)
        {
            header["Cookie"] = cookie;
        }

        return header;
    }
    }
    
    
    
    /// <summary>
    /// Result of GetOrganizations; the list payload is held in Response200 and is reachable only
    /// through PerformIfResponseIs200.
    /// </summary>
    public class GetOrganizationsResponses
    {
        public string WWW_Authenticate { get; internal set; }
    
        /// <summary>
        /// Null unless the reply was a 200 with a body.
        /// </summary>
        internal OrganizationInfoListDataContract Response200 { get; set; }
        /// <summary>
        /// Fires on any 200, even when Response200 is null, so handlers should allow for a null
        /// list.
        /// </summary>
        public void PerformIfResponseIs200(Action<OrganizationInfoListDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.OK)
            {
                return;
            }

            handler(Response200);
        }
            
        internal ErrorDataContract Response403 { get; set; }
        public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response400 { get; set; }
        public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response503 { get; set; }
        public void PerformIfResponseIs503(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.ServiceUnavailable)
            {
                return;
            }

            handler(Response503);
        }
            
        internal ErrorDataContract Response500 { get; set; }
        public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response401 { get; set; }
        public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response410 { get; set; }
        public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
        /// Same 2xx rule as the other responses classes: 200 counts as success, 304 does not.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var statusCodeInt = (int)statusCode; 
            return (statusCodeInt >= 200 && statusCodeInt < 300);
        }       
        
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
        
        public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }

            // Matches the GetOrganizations switch: 200 plus the six error codes.
            var unmatchedStatusCodes = new[]
		    {                   
			    200,
			    403,
			    400,
			    503,
			    500,
			    401,
			    410,
		    };
            if (unmatchedStatusCodes.Contains((int) StatusCode))
            {
                return;
            }

            handler(StatusCode);
         }

        public HttpStatusCode StatusCode { get; set; }
        
    }
    /// <summary>
    /// Adds the organization id to the path for reading a single organization.
    /// </summary>
    public class GetOrganizationRequestParameters
    {
    /// <summary>
    /// The unique identifier of the organization, which was generated by the CIC server.
    /// </summary>
    public string OrganizationId { get; set; }
    
    internal Uri GetUri(IWebServiceUtility webServiceUtility)
    {
        
        
        
        
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
        
        if (sessionId == null)
        {
            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        
        // The id is read once into a local and then checked; a null id throws ArgumentException
        // naming organizationId, but an empty string passes and yields a path ending in
        // organization/.
        var organizationId = OrganizationId;
        
        if (organizationId == null)
        {
            throw new ArgumentException("Value for required parameter 'organizationId' was missing or of the wrong type.", "organizationId");
        }
        // Both values are escaped separately, so an id such as x/y becomes x%2Fy and stays one
        // segment rather than adding a level to the path.
        var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/organization/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(organizationId));

      return webServiceUtility.CreateUri(path, GetQueryString());
    }

    /// <summary>
    /// No query options apply to a single read, so the query string is empty on every call.
    /// </summary>
    private string GetQueryString()
    {
    
    
      
      
      return string.Empty;
    }

    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
    {
        var header = new Dictionary<string, object>();

        
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        
        if (iNINICWSCSRFToken != null)
        {
            header["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
        
        if (cookie != null)
        {
            header["Cookie"] = cookie;
        }

        return header;
    }
    }
    
    
    
    /// <summary>
    /// Result of GetOrganization; it has the same callback set as the list result, but Response200
    /// holds a single OrganizationInfoDataContract.
    /// </summary>
    public class GetOrganizationResponses
    {
        public string WWW_Authenticate { get; internal set; }
    
        internal OrganizationInfoDataContract Response200 { get; set; }
        /// <summary>
        /// Runs on 200 with whatever Response200 holds, which is null when the body was empty.
        /// </summary>
        public void PerformIfResponseIs200(Action<OrganizationInfoDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.OK)
            {
                return;
            }

            handler(Response200);
        }
            
        internal ErrorDataContract Response403 { get; set; }
        public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response400 { get; set; }
        public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response503 { get; set; }
        public void PerformIfResponseIs503(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.ServiceUnavailable)
            {
                return;
            }

            handler(Response503);
        }
            
        internal ErrorDataContract Response500 { get; set; }
        public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response401 { get; set; }
        public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response410 { get; set; }
        public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
            var statusCodeInt = (int)statusCode; 
            return (statusCodeInt >= 200 && statusCodeInt < 300);
        }       
        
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
        
        public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }

            // As in the list result, PerformDefault ignores 200 and the six error codes, so a 404
            // would reach it.
            var unmatchedStatusCodes = new[]
		    {                   
			    200,
			    403,
			    400,
			    503,
			    500,
			    401,
			    410,
		    };
            if (unmatchedStatusCodes.Contains((int) StatusCode))
            {
                return;
            }

            handler(StatusCode);
         }

        public HttpStatusCode StatusCode { get; set; }
        
    }
    /// <summary>
    /// Builds the same id-specific path as GetOrganizationRequestParameters; only the HTTP method
    /// chosen by UpdateOrganization differs.
    /// </summary>
    public class UpdateOrganizationRequestParameters
    {
    /// <summary>
    /// The unique identifier of the organization, which was generated by the CIC server.
    /// </summary>
    public string OrganizationId { get; set; }
    
    internal Uri GetUri(IWebServiceUtility webServiceUtility)
    {
        
        
        
        
        var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
        
        if (sessionId == null)
        {
            throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
        }
        
        // A null OrganizationId throws here, inside the synchronous part of UpdateOrganization, so
        // no PUT is sent.
        var organizationId = OrganizationId;
        
        if (organizationId == null)
        {
            throw new ArgumentException("Value for required parameter 'organizationId' was missing or of the wrong type.", "organizationId");
        }
        var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/journeymap/organization/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(organizationId));

      return webServiceUtility.CreateUri(path, GetQueryString());
    }

    /// <summary>
    /// Always empty: the update carries its data in the body, not in the query.
    /// </summary>
    private string GetQueryString()
    {
    
    
      
      
      return string.Empty;
    }

    /// <summary>
    /// Token and cookie are read from the session again on each call instead of being kept between
    /// requests.
    /// </summary>
    internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
    {
        var header = new Dictionary<string, object>();

        
        var iNINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
        
        if (iNINICWSCSRFToken != null)
        {
            header["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
        }
        
        var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
        
        if (cookie != null)
        {
            header["Cookie"] = cookie;
        }

        return header;
    }
    }
    
    
    
    /// <summary>
    /// Result of UpdateOrganization; unlike the other result classes it has no success body
    /// property, since a 204 No Content reply carries none.
    /// </summary>
    public class UpdateOrganizationResponses
    {
        /// <summary>
        /// Filled only on a 401 reply.
        /// </summary>
        public string WWW_Authenticate { get; internal set; }
    
        /// <summary>
        /// Takes a parameterless Action because there is nothing to pass; it fires purely on
        /// StatusCode equal to NoContent.
        /// </summary>
        public void PerformIfResponseIs204(Action handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.NoContent)
            {
                return;
            }

            handler();
        }
            
        /// <summary>
        /// Error properties are set by the UpdateOrganization switch only when a body was present.
        /// </summary>
        internal ErrorDataContract Response403 { get; set; }
        public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response400 { get; set; }
        public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response503 { get; set; }
        public void PerformIfResponseIs503(Action<ErrorDataContract> handler)
        {
            if (handler == null)
            {
                return;
            }
            if (StatusCode != HttpStatusCode.ServiceUnavailable)
            {
                return;
            }

            handler(Response503);
        }
            
        internal ErrorDataContract Response500 { get; set; }
        public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response401 { get; set; }
        public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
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
            
        internal ErrorDataContract Response410 { get; set; }
        public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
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
        /// 204 lies inside 200 to 299, so a successful update fires PerformOnSuccessResponse as
        /// well as PerformIfResponseIs204.
        /// </summary>
        private bool IsSuccessStatusCode(HttpStatusCode statusCode)
        {
            var statusCodeInt = (int)statusCode; 
            return (statusCodeInt >= 200 && statusCodeInt < 300);
        }       
        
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
        /// A 200 reply is not listed, so it reaches this handler and the success handler but no
        /// dedicated one.
        /// </summary>
        public void PerformDefault(Action<global::System.Net.HttpStatusCode> handler)
        {
            if (handler == null)
            {
                return;
            }

            // Lists 204 even though the UpdateOrganization switch has no case for it; this keeps a
            // 204 out of the default handler and leaves it to PerformIfResponseIs204.
            var unmatchedStatusCodes = new[]
		    {                   
			    204,
			    403,
			    400,
			    503,
			    500,
			    401,
			    410,
		    };
            if (unmatchedStatusCodes.Contains((int) StatusCode))
            {
                return;
            }

            handler(StatusCode);
         }

        /// <summary>
        /// Set by the continuation before any branch, so it holds the real status even when no
        /// error property was filled.
        /// </summary>
        public HttpStatusCode StatusCode { get; set; }
        
    }
    }
}
