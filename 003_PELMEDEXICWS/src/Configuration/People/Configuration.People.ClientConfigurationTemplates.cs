/*
 * Wraps five HTTP operations on client configuration templates as asynchronous calls through an
 * injected IWebServiceUtility: list the collection, create, fetch one, delete and update. For each
 * operation, a nested RequestParameters class turns its own properties plus session parameters
 * held by the utility into a URI, a query string and a header dictionary. The operation method
 * sends the call, and in a continuation it records the status code, parses the JSON body of
 * documented codes into a contract, and fills a fresh nested Responses object. Callers then branch
 * on that object's Perform methods, each of which runs its handler only for a matching status
 * code. The utility reference is the only state shared between calls.
 */
#pragma warning disable CS0618
#pragma warning disable CS1591
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Holds nothing per call. Each operation method creates its own Responses object and captures
    /// it in its own continuation, so results of separate calls never mix inside this class.
    /// </summary>
    public class ClientConfigurationTemplatesResource : PELMEDEX.WebServices.Core.IResource
    {
        /// <summary>
        /// The single collaborator for all five operations. It supplies session parameters (session
        /// id, CSRF token, cookie), builds the final Uri from a path and query, and performs the
        /// HTTP call whose result the continuations read.
        /// </summary>
        private readonly PELMEDEX.WebServices.Core.IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility without a null check. A null here shows up later, on the first call,
        /// when GetUri dereferences it inside the try block and the resulting exception is rethrown
        /// to the caller.
        /// </summary>
        public ClientConfigurationTemplatesResource (PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }
        
        /// <summary>
        /// Lists templates with GET on the collection path. URI and header building and the send
        /// happen synchronously, so a missing session id throws straight to the caller. Everything
        /// after the response arrives runs in the continuation, and its outcome, including faults,
        /// comes back only through the returned task.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientConfigurationTemplatesResource.GetClientConfigurationTemplatesResponses>
            GetClientConfigurationTemplates(ClientConfigurationTemplatesResource.GetClientConfigurationTemplatesRequestParameters requestParameters)
        {
            // Checked before any work so that a null argument throws synchronously rather than
            // through a faulted task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            // Starts at -1 and is captured by the continuation, which overwrites it with the
            // numeric status so the switch can match plain integer literals such as 200 or 401.
            int statusCode = -1;
            // Exceptions thrown while building the URI or headers, or by CallAsync before it
            // returns a task, pass through this try and are rethrown unchanged. Failures inside
            // the continuation never reach this catch because they happen after this method has
            // returned.
            try
            {
                // Created before the request and captured by the lambda, which fills it in and
                // returns it as the task result.
                var responses = new ClientConfigurationTemplatesResource.GetClientConfigurationTemplatesResponses();

                // Must run before CallAsync: it throws ArgumentException when the session has no
                // string "sessionId", so no request is ever sent without one.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                // Collects the CSRF token, cookie and optional Range header for this call; absent
                // values are simply left out of the dictionary.
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET carries no body, hence the null content argument.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "GET", null, requestHeaders);

                // ExecuteSynchronously lets the parsing run on the thread that completed the call
                // instead of being queued again, and TaskScheduler.Default keeps it off any
                // ambient scheduler such as a UI context. CancellationToken.None means the
                // continuation itself cannot be cancelled, so it always runs once the call task
                // finishes.
                return requestTask.ContinueWith(t =>
                {
                    // The continuation runs on every completion, so faults are checked by hand.
                    // Rethrowing the task's AggregateException faults the returned task, and the
                    // original exceptions end up wrapped one level deeper. A cancelled call task
                    // is not faulted and instead throws when Result is read below.
                    if (t.IsFaulted == true)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // Reading Result here does not block, because the continuation only runs after
                    // the call task has completed.
                    var response = t.Result;
                    // Disposes the response on every exit path, including the early returns inside
                    // the switch, so the body must be read and parsed before leaving this block.
                    // The returned Responses object keeps only parsed contracts and header
                    // strings, never the response itself.
                    using (response)
                    {
                        // Set before anything else, so even an unlisted code or an empty body
                        // leaves a usable StatusCode for the Perform methods to test.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // Only the codes this operation documents get a case. Any other code, for
                        // example 404 here, skips body parsing and reaches the final return with
                        // just StatusCode set; PerformDefault then treats it as unknown because
                        // 404 is not in this class's KnownResponseCodes.
                        switch (statusCode)
                        {
                            case 200:
                                // Read before the body so the range header is kept even when the
                                // body turns out to be null. It is the only header captured on
                                // success across this file.
                                responses.Content_Range = response.GetHeader("Content-Range");

                                { //Response200
                                    // Each case declares its own body variable inside a braced
                                    // block, which is what lets the same name be reused in every
                                    // case of the one switch.
                                    var body = response.ReadResponseAsString();
                                    // A null body skips parsing and falls to the break, so
                                    // Response200 stays null and a handler passed to
                                    // PerformIfResponseIs200 would receive null.
                                    if (body != null)
                                    {
                                        // Parsed into the collection contract, which differs from
                                        // the single-template contract used by
                                        // GetClientConfigurationTemplate.
                                        var parsedBody = PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplatesDataContract.CreateFromJson(body);
                                        responses.Response200 = parsedBody;
                                        // Returning here gives the same result as breaking out to
                                        // the final return; either way the using block disposes
                                        // the response first.
                                        return responses;
                                    }
                                }

                                // Reached only when the body was null.
                                break;

                            // Each error code below parses its body into the shared
                            // ErrorDataContract and stores it in its own property, so a caller
                            // distinguishes them by status, not by contract type.
                            case 400:

                                { //Response400
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        // Same parse-and-store pattern as the success case, but
                                        // into Response400, which only PerformIfResponseIs400
                                        // exposes to callers.
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response400 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // Server error bodies are parsed exactly like client errors; nothing
                            // here retries or converts them into exceptions.
                            case 500:

                                { //Response500
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response500 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // The 401 case is the only error case that also reads a header.
                            case 401:
                                // Captured before the body, so the authentication challenge is
                                // available through WWW_Authenticate even if the error body is
                                // null.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                { //Response401
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response401 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // 410 is the last documented code for the list call; anything after
                            // this case drops to the final return.
                            case 410:

                                { //Response410
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response410 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                        }

                        // Covers status codes without a case and documented codes whose body was
                        // null; in both cases only StatusCode, plus any header read above, is
                        // filled in.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace of the synchronous failure, such as
                // the ArgumentException from GetUri.
                throw;
            }
        }
        
        /// <summary>
        /// Inputs for the list call. Range travels as a request header, while Select, Where,
        /// OrderBy and RightsFilter become query string entries; any property left null is omitted
        /// entirely rather than sent empty.
        /// </summary>
        public class GetClientConfigurationTemplatesRequestParameters
        {
            /// <summary>
            /// Overrides request limits specified by Range header. Zero or negative values are permitted, indicating that only the total count is of interest.
            /// </summary>
            public PELMEDEX.WebServices.Core.RangeParameter Range { get; set; }
            /// <summary>
            /// Comma-delimited list of identifiers used to filter and order properties returned. Identifiers can be any property on the resource, and also include optional modifiers namely asc for ascending order, desc descending order and count for counting distinct property values. Example:&nbsp;select=/value/someProperty.count,/errorCode
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Comma-delimited list of identifiers used to restrict results. For example:&nbsp;where=nameonly=test
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// Comma-delimited list of identifiers used to order results. For example: orderBy=nameonly
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// Defines the rights to use for filtering items from the result set. Valid rights filters are 'all', 'use', 'check' or 'set'. By default, the 'use' rights filter is applied when this parameter is not included. 
            /// </summary>
            public string RightsFilter { get; set; }
            

            /// <summary>
            /// Builds the collection URI from the session id alone; this operation has no path
            /// parameter of its own.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The "as string" cast means a session value of any other type is treated exactly
                // like a missing one and triggers the same exception.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId  == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                // The invariant culture keeps formatting independent of the thread's culture, and
                // Uri.EscapeDataString keeps a session id containing "/" or spaces inside one path
                // segment. For example, "a b/c" becomes
                // "/icws/a%20b%2Fc/configuration/client-configuration-templates".
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-configuration-templates"
                    ,Uri.EscapeDataString(sessionId)
                    );
                
                // Path and query are handed over separately; how they are joined into the final
                // Uri, including an empty query, is up to the utility's CreateUri.
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }



            /// <summary>
            /// Builds the query with each present parameter prefixed by "&amp;", then strips the
            /// first character. For example, with Select "name" and RightsFilter "use" the builder
            /// holds "&amp;select=name&amp;rightsFilter=use", and the method returns
            /// "select=name&amp;rightsFilter=use".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                // Parameters are appended in a fixed order (select, where, orderBy, rightsFilter),
                // whatever order the caller set them in.
                var select = this.Select;
                // Only null suppresses a parameter: an empty Select still yields "&select=" and so
                // reaches the server as an empty value.
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var where = this.Where;
                if (where != null)
                {
                    // Values are escaped in full, so the commas and "=" inside a where expression
                    // such as "nameonly=test" are percent-encoded rather than read as query
                    // syntax.
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }
                var orderBy = this.OrderBy;
                if (orderBy != null)
                {
                    // orderBy follows the same append-if-not-null rule; adding a new query
                    // parameter means adding one more block like this before the trim below.
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }
                var rightsFilter = this.RightsFilter;
                if (rightsFilter != null)
                {
                    // Last of the four query parameters; its position only affects the order
                    // within the string.
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                
                // A non-empty builder always starts with "&", so taking Length minus 1 characters
                // from index 1 drops exactly that separator. With no parameters set, the empty
                // string is returned instead, because ToString(1, -1) would throw.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary per call, so changes the utility makes to it cannot leak
            /// into later requests.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // Taken from the session, not from this object, so every request made with the
                // same utility carries the same token; it is added only when the session holds a
                // string.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                // The session cookie follows the same rule as the CSRF token: present strings are
                // forwarded, and anything else is skipped without error.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headers["Cookie"] = cookie;
                // Stored as the RangeParameter object itself, not as text; turning it into a
                // header value is left to the utility, which is why the dictionary's values are
                // typed object.
                var range = this.Range;
                if (range != null)
                    headers["Range"] = range;
                
                // May be empty if the session has neither token nor cookie and no Range was set;
                // the call still proceeds.
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the list call. Parsed payloads are internal, so outside code reaches them only
        /// through the PerformIfResponseIs methods, each of which runs its handler only when
        /// StatusCode equals its code.
        /// </summary>
        public class GetClientConfigurationTemplatesResponses
        {
            /// <summary>
            /// Indicates the range of items returned.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// The authentication type and values if web service authentication failed
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Success.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplatesDataContract Response200 { get; set; }

            /// <summary>
            /// A null handler is ignored rather than rejected, so callers can chain every Perform
            /// method and pass null for outcomes they don't care about.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplatesDataContract> handler)
            {
                if (handler == null)
                    return;

                // Decides by StatusCode alone, not by whether Response200 was filled, so a 200
                // with a null body still invokes the handler, with null.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                // Runs synchronously on the caller's thread; exceptions from the handler propagate
                // out of this method.
                handler(Response200);
            }



            /// <summary>
            /// A parametr has an invalid value.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Matches 400 only; the handler receives the parsed ErrorDataContract, or null if the
            /// body was empty.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }



            /// <summary>
            /// Server-side error. Typically indicates an unexpectedproblem with some aspect of the Interaction Center.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Matches 500; like the other error helpers, it never throws on a server error, it
            /// just runs the handler.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            /// <summary>
            /// A required request header was missing.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Matches 401. The challenge header is exposed separately as WWW_Authenticate, not
            /// passed to the handler.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }



            /// <summary>
            /// One or more required services are not available.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Matches 410, the last status code this response type documents.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }


            /// <summary>
            /// Treats any 2xx code as success, even codes this operation never documents. For
            /// example, 204 counts as success here although the switch has no case for it, while
            /// 300 and 199 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Runs the handler with the status code for any 2xx result, independently of the
            /// code-specific helpers, so a 200 can trigger both this handler and the
            /// PerformIfResponseIs200 handler.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if(IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// The exact complement of PerformOnSuccessResponse: for any single status, exactly one
            /// of the two runs its handler. A zero StatusCode, which only happens if the property
            /// was never set, counts as failure.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Must list the same codes the switch in GetClientConfigurationTemplates handles.
            /// Adding a case there without adding it here would make PerformDefault fire for a code
            /// that already has its own helper.
            /// </summary>
            private static readonly HttpStatusCode[] KnownResponseCodes = new HttpStatusCode[]
            {
                HttpStatusCode.OK,
                HttpStatusCode.BadRequest,
                HttpStatusCode.InternalServerError,
                HttpStatusCode.Unauthorized,
                HttpStatusCode.Gone
            };

            /// <summary>
            /// Catch-all for codes outside KnownResponseCodes. For example, 403 is not listed for
            /// this call, so a 403 result skips all code-specific helpers and reaches this handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // A linear search over five entries, done on each call.
                if (KnownResponseCodes.Contains(StatusCode) == true)
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Public setter, unlike the payload properties, so code outside this assembly can
            /// change it and thereby change which Perform methods fire.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Creates a template with POST to the collection path, sending the serialized request
        /// contract as the body. The continuation parses 201 into an
        /// UpdateOperationResultDataContract, and the documented error codes into
        /// ErrorDataContract.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientConfigurationTemplatesResource.CreateClientConfigurationTemplateResponses>
            CreateClientConfigurationTemplate(ClientConfigurationTemplatesResource.CreateClientConfigurationTemplateRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplateDataContract request)
        {
            // Both arguments are required and are checked before any request is built, so either
            // null throws synchronously.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // The request body has no separate parameters object; the template contract itself is
            // the body.
            if (request == null)
                throw new ArgumentNullException("request");

            // Captured and overwritten by the continuation in the same way as in the list
            // operation.
            int statusCode = -1;
            try
            {
                // Fresh per call and filled in by the continuation below.
                var responses = new ClientConfigurationTemplatesResource.CreateClientConfigurationTemplateResponses();

                // Fails synchronously with ArgumentException when the session id is missing,
                // before the body is serialized or sent.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // SerializeToJson runs here, synchronously on the caller's thread, so a
                // serialization failure is thrown by this method rather than surfaced through the
                // task.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), requestHeaders);

                // Same continuation setup as the list operation: it runs for every completion,
                // inline when possible, and cannot be cancelled.
                return requestTask.ContinueWith(t =>
                {
                    // A faulted call becomes a faulted result task, with the call's
                    // AggregateException nested inside the one the returned task reports.
                    if (t.IsFaulted == true)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    // Disposal covers every early return below, so parsing has to finish inside
                    // this block.
                    using (response)
                    {
                        // Recorded first so that unlisted codes still reach PerformDefault and the
                        // success or failure helpers.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // Creation reports success with 201, not 200, and its payload is the
                            // operation result contract, not the template that was sent.
                            case 201:

                                { //Response201
                                    // A null body leaves Response201 null; PerformIfResponseIs201
                                    // still runs its handler, with null.
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract.CreateFromJson(body);
                                        responses.Response201 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 400:

                                { //Response400
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response400 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // Create documents 403, which the list call does not; its body is
                            // parsed into Response403.
                            case 403:

                                { //Response403
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response403 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 500:

                                { //Response500
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response500 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // As in every operation here, the 401 case reads the challenge header
                            // before parsing the body.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                { //Response401
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response401 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 410:

                                { //Response410
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response410 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                        }

                        // Reached for undocumented codes and for documented codes with a null
                        // body.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures, such as the ArgumentNullException cases above,
                // with their stack trace intact.
                throw;
            }
        }
        
        /// <summary>
        /// Create takes no URI or query inputs, so this class has no properties; everything it
        /// produces comes from the session.
        /// </summary>
        public class CreateClientConfigurationTemplateRequestParameters
        {
            

            /// <summary>
            /// Same collection path as the list call; the HTTP method alone distinguishes create
            /// from list.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // A non-string or absent session id throws here, before any request is made.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId  == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");

                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-configuration-templates"
                    ,Uri.EscapeDataString(sessionId)
                    );
                
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }



            /// <summary>
            /// Always empty because create accepts no query parameters; CreateUri receives an empty
            /// query.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Like the list version but without a Range header, since create has no range input.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // Forwarded only when the session holds it as a string.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headers["Cookie"] = cookie;
                
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the create call. It has no Content_Range, because only the list operation
        /// reads that header.
        /// </summary>
        public class CreateClientConfigurationTemplateResponses
        {
            /// <summary>
            /// The authentication type and values if web service authentication failed
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Indicates that the new client configuration template has been created.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Matches only 201 Created; a 200 from the server would instead fall to
            /// PerformDefault, because 200 is not a known code for this operation.
            /// </summary>
            public void PerformIfResponseIs201(Action<PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                // Checked against StatusCode only; the handler may receive null if the 201 body
                // was empty.
                if (StatusCode != HttpStatusCode.Created)
                    return;

                handler(Response201);
            }



            /// <summary>
            /// A parametr has an invalid value.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Matches 400 with the parsed error, or null for an empty body.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }



            /// <summary>
            /// The user session does not have the necessary permissions.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Matches 403, the permissions failure that create documents and list does not.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }



            /// <summary>
            /// Server-side error. Typically indicates an unexpectedproblem with some aspect of the Interaction Center.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Matches 500, passing the parsed server error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            /// <summary>
            /// A required request header was missing.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Matches 401; read WWW_Authenticate for the challenge header.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }



            /// <summary>
            /// One or more required services are not available.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Matches 410, the last code this class documents.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }


            /// <summary>
            /// Same 2xx range test as the other response types; 201 falls inside it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for any 2xx, including 201, so it can run alongside PerformIfResponseIs201.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if(IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx code, documented or not.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Six codes, mirroring the six cases in CreateClientConfigurationTemplate's switch;
            /// the two must be kept in step.
            /// </summary>
            private static readonly HttpStatusCode[] KnownResponseCodes = new HttpStatusCode[]
            {
                HttpStatusCode.Created,
                HttpStatusCode.BadRequest,
                HttpStatusCode.Forbidden,
                HttpStatusCode.InternalServerError,
                HttpStatusCode.Unauthorized,
                HttpStatusCode.Gone
            };

            /// <summary>
            /// Runs only for codes missing from the six above, such as 404 or 200.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (KnownResponseCodes.Contains(StatusCode) == true)
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation before any parsing, and publicly writable afterwards.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Fetches one template with GET on the collection path plus the escaped Id. Its switch
        /// documents seven codes, adding 403 and 404 to the list call's set, and parses 200 into
        /// the single-template contract.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientConfigurationTemplatesResource.GetClientConfigurationTemplateResponses>
            GetClientConfigurationTemplate(ClientConfigurationTemplatesResource.GetClientConfigurationTemplateRequestParameters requestParameters)
        {
            // Thrown synchronously, before the Id is even looked at.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                // Captured by the continuation and returned as the task result.
                var responses = new ClientConfigurationTemplatesResource.GetClientConfigurationTemplateResponses();

                // Throws ArgumentException when either the session id or Id is missing; the
                // session id is checked first.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET with no body, like the list call, but on the per-item path.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "GET", null, requestHeaders);

                // Same continuation options as the other operations, so the parsing below runs
                // inline when possible and is never cancelled.
                return requestTask.ContinueWith(t =>
                {
                    // A faulted call surfaces through the returned task, wrapped one level deeper.
                    if (t.IsFaulted == true)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    // The response is disposed once the switch returns, whichever path it takes.
                    using (response)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // The success payload is ClientConfigurationTemplateDataContract, the
                            // type that create and update take as their request body.
                            case 200:

                                { //Response200
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplateDataContract.CreateFromJson(body);
                                        responses.Response200 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 400:

                                { //Response400
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response400 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 403:

                                { //Response403
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response403 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // 404 is documented here, so a missing template yields a parsed
                            // Response404 instead of reaching PerformDefault.
                            case 404:

                                { //Response404
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response404 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 500:

                                { //Response500
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response500 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // Reads the challenge header first, as every 401 case in this file
                            // does.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                { //Response401
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response401 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 410:

                                { //Response410
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response410 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                        }

                        // Undocumented codes and documented codes with null bodies both leave the
                        // payload properties null.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Preserves the stack trace of synchronous failures from URI or header building.
                throw;
            }
        }
        
        /// <summary>
        /// Inputs for fetching one template: Id forms the final path segment and is required, while
        /// Select and RightsFilter are optional query parameters. This operation has no Where,
        /// OrderBy or Range.
        /// </summary>
        public class GetClientConfigurationTemplateRequestParameters
        {
            /// <summary>
            /// The unique identifier for the client configuration template.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// Comma-delimited list of identifiers used to filter and order properties returned. Identifiers can be any property on the resource, and also include optional modifiers namely asc for ascending order, desc descending order and count for counting distinct property values. Example:&nbsp;select=/value/someProperty.count,/errorCode
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Defines the rights to use for filtering items from the result set. Valid rights filters are 'all', 'use', 'check' or 'set'. By default, the 'use' rights filter is applied when this parameter is not included. 
            /// </summary>
            public string RightsFilter { get; set; }
            

            /// <summary>
            /// Validates both required values before formatting anything.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The same "as string" rule applies: any non-string session value counts as
                // missing.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId  == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                // Checked after the session id, so if both are missing the exception names
                // "sessionId". An empty Id passes this check and produces a path ending in "/".
                var id = this.Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Both values are escaped so each stays one path segment. For example, session
                // "s1" and Id "a/b" give
                // "/icws/s1/configuration/client-configuration-templates/a%2Fb".
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-configuration-templates/{1}"
                    ,Uri.EscapeDataString(sessionId)
                    ,Uri.EscapeDataString(id)
                    );
                
                // The utility joins this path with the query produced below.
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }



            /// <summary>
            /// Same "&amp;"-prefix-then-trim scheme as the list call, limited to two parameters.
            /// For example, with only RightsFilter "all" the builder holds "&amp;rightsFilter=all",
            /// and the method returns "rightsFilter=all".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                var select = this.Select;
                // Null omits select entirely; an empty string still sends "select=".
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }
                var rightsFilter = this.RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }
                
                // The first character is always "&" when anything was appended, so dropping index
                // 0 leaves a well-formed query; with nothing set, the empty string is returned
                // directly.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds the session headers only; this operation has no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // Forwarded only when present as a string in the session.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headers["Cookie"] = cookie;
                
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the single-template fetch. It exposes seven code-specific helpers plus the
        /// generic ones, and its payload properties are internal.
        /// </summary>
        public class GetClientConfigurationTemplateResponses
        {
            /// <summary>
            /// The authentication type and values if web service authentication failed
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Success.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplateDataContract Response200 { get; set; }

            /// <summary>
            /// Passes the single-template contract, or null if the 200 body was empty.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplateDataContract> handler)
            {
                if (handler == null)
                    return;

                // Compares StatusCode only, so the handler runs even when Response200 was never
                // set.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }



            /// <summary>
            /// A parametr has an invalid value.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Matches 400 and passes the parsed error.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }



            /// <summary>
            /// The user session does not have the necessary permissions.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Matches 403 and passes the parsed permissions error.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }



            /// <summary>
            /// Resource not found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Matches 404; the handler receives the parsed error body, or null if the server sent
            /// none.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }



            /// <summary>
            /// Server-side error. Typically indicates an unexpectedproblem with some aspect of the Interaction Center.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Matches 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            /// <summary>
            /// A required request header was missing.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Matches 401; the challenge header is on WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }



            /// <summary>
            /// One or more required services are not available.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Matches 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }


            /// <summary>
            /// Any code from 200 through 299 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Runs for any 2xx, independently of PerformIfResponseIs200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if(IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Runs for every code outside 2xx, including the seven documented error codes and any
            /// undocumented one.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Seven codes matching the seven cases of GetClientConfigurationTemplate's switch;
            /// keep both in step when a code is added.
            /// </summary>
            private static readonly HttpStatusCode[] KnownResponseCodes = new HttpStatusCode[]
            {
                HttpStatusCode.OK,
                HttpStatusCode.BadRequest,
                HttpStatusCode.Forbidden,
                HttpStatusCode.NotFound,
                HttpStatusCode.InternalServerError,
                HttpStatusCode.Unauthorized,
                HttpStatusCode.Gone
            };

            /// <summary>
            /// Runs only for codes absent from the seven above, for example 201 or 502.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (KnownResponseCodes.Contains(StatusCode) == true)
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Written by the continuation before parsing begins.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Deletes one template with DELETE on its per-item path. No body is sent, and success is
        /// expected as 204, which the switch below does not parse.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientConfigurationTemplatesResource.DeleteClientConfigurationTemplateResponses>
            DeleteClientConfigurationTemplate(ClientConfigurationTemplatesResource.DeleteClientConfigurationTemplateRequestParameters requestParameters)
        {
            // Thrown synchronously, before the Id is read.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            int statusCode = -1;
            try
            {
                // Returned by the continuation whether or not a body was parsed.
                var responses = new ClientConfigurationTemplatesResource.DeleteClientConfigurationTemplateResponses();

                // Throws ArgumentException for a missing session id or Id, in that order.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE with no content, so the body argument is null.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, requestHeaders);

                // Same continuation setup as the other operations.
                return requestTask.ContinueWith(t =>
                {
                    // A faulted call is rethrown so that the returned task faults.
                    if (t.IsFaulted == true)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    // Disposes the response after the switch on every path.
                    using (response)
                    {
                        // For a successful delete this is the only field filled in, because 204
                        // has no case below.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        // No case exists for 204, so a successful delete reaches the final return
                        // with just StatusCode set. Case order does not affect matching, so
                        // listing 403 first here changes nothing.
                        switch (statusCode)
                        {

                            // A permissions failure parses its body into Response403.
                            case 403:

                                { //Response403
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response403 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // A missing template parses its body into Response404.
                            case 404:

                                { //Response404
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response404 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // A server error parses its body into Response500.
                            case 500:

                                { //Response500
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response500 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // 400 appears after 500 in this switch; only the code value decides
                            // which case runs.
                            case 400:

                                { //Response400
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response400 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // The challenge header is read before the body here too.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                { //Response401
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response401 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // 410 parses into Response410 like the other error codes.
                            case 410:

                                { //Response410
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response410 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                        }

                        // The normal exit for a 204 success, as well as for undocumented codes and
                        // null bodies.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures with their original stack trace.
                throw;
            }
        }
        
        /// <summary>
        /// Inputs for the delete call: only the required Id, which becomes the final path segment.
        /// </summary>
        public class DeleteClientConfigurationTemplateRequestParameters
        {
            /// <summary>
            /// The unique identifier for the client configuration template.
            /// </summary>
            public string Id { get; set; }
            

            /// <summary>
            /// Same per-item path as get and update; only the HTTP method differs.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // A missing or non-string session id fails first.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId  == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                // Required; null throws, while an empty string is accepted and yields a trailing
                // "/".
                var id = this.Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Both segments are escaped, so an Id containing "/" cannot reach a different
                // path.
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-configuration-templates/{1}"
                    ,Uri.EscapeDataString(sessionId)
                    ,Uri.EscapeDataString(id)
                    );
                
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }



            /// <summary>
            /// Delete takes no query parameters, so this is always empty.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Session headers only; delete has no Range input.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // Added only when the session holds a string token.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headers["Cookie"] = cookie;
                
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the delete call. It has no success payload property; success is read from
        /// StatusCode alone.
        /// </summary>
        public class DeleteClientConfigurationTemplateResponses
        {
            /// <summary>
            /// The authentication type and values if web service authentication failed
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Indicates that the client configuration template has been removed.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;

                // Decided purely by StatusCode equal to 204, and the handler takes no arguments
                // because there is no parsed payload to pass.
                if (StatusCode != HttpStatusCode.NoContent)
                    return;

                handler();
            }



            /// <summary>
            /// The user session does not have the necessary permissions.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Matches 403 and passes the parsed error.
                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }



            /// <summary>
            /// Resource not found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Matches 404, for example when the Id names no existing template.
                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }



            /// <summary>
            /// Server-side error. Typically indicates an unexpectedproblem with some aspect of the Interaction Center.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Matches 500.
                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            /// <summary>
            /// A parametr has an invalid value.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Matches 400.
                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }



            /// <summary>
            /// A required request header was missing.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Matches 401; see WWW_Authenticate for the challenge.
                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }



            /// <summary>
            /// One or more required services are not available.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                // Matches 410.
                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }


            /// <summary>
            /// 204 lies inside the 200–299 range, so a successful delete counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for 204 and for any other 2xx code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if(IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for any code outside 2xx.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Includes NoContent even though the switch has no 204 case, so a successful delete is
            /// treated as known and does not trigger PerformDefault.
            /// </summary>
            private static readonly HttpStatusCode[] KnownResponseCodes = new HttpStatusCode[]
            {
                HttpStatusCode.NoContent,
                HttpStatusCode.Forbidden,
                HttpStatusCode.NotFound,
                HttpStatusCode.InternalServerError,
                HttpStatusCode.BadRequest,
                HttpStatusCode.Unauthorized,
                HttpStatusCode.Gone
            };

            /// <summary>
            /// Runs only for codes absent from the seven above, for example 200, which this
            /// operation does not document.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (KnownResponseCodes.Contains(StatusCode) == true)
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// The sole carrier of the delete outcome on success.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        
        /// <summary>
        /// Replaces one template with PUT on its per-item path, sending the serialized contract as
        /// the body. Success is 200 with an UpdateOperationResultDataContract, and the error codes
        /// match those of the single-template fetch.
        /// </summary>
        public global::System.Threading.Tasks.Task<ClientConfigurationTemplatesResource.UpdateClientConfigurationTemplateResponses>
            UpdateClientConfigurationTemplate(ClientConfigurationTemplatesResource.UpdateClientConfigurationTemplateRequestParameters requestParameters, PELMEDEX.ICWS.Configuration.People.ClientConfigurationTemplateDataContract request)
        {
            // Both arguments are required and are checked before any request is built.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            // A null contract throws here, before serialization would be attempted.
            if (request == null)
                throw new ArgumentNullException("request");

            int statusCode = -1;
            try
            {
                // Created before sending and filled in by the continuation.
                var responses = new ClientConfigurationTemplatesResource.UpdateClientConfigurationTemplateResponses();

                // Throws synchronously for a missing session id or Id.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var requestHeaders = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Serialization happens synchronously on the caller's thread, before the call; PUT
                // differs from create's POST both in the method and in targeting the per-item
                // path.
                var requestTask = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), requestHeaders);

                // Same continuation options as the other four operations.
                return requestTask.ContinueWith(t =>
                {
                    // A faulted call becomes a faulted result task.
                    if (t.IsFaulted == true)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var response = t.Result;
                    // The response is disposed before the task completes, so only parsed data
                    // survives.
                    using (response)
                    {
                        // Recorded before parsing so that every outcome carries a status.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            // Update reports success as 200, unlike create's 201, but parses the
                            // same operation result contract.
                            case 200:

                                { //Response200
                                    // A null body leaves Response200 null and falls through to the
                                    // break.
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract.CreateFromJson(body);
                                        responses.Response200 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 400:

                                { //Response400
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response400 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 403:

                                { //Response403
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response403 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // 404 is documented for update, so updating a missing template yields
                            // Response404.
                            case 404:

                                { //Response404
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response404 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 500:

                                { //Response500
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response500 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            // Reads the challenge header before parsing the 401 body.
                            case 401:
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                { //Response401
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response401 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                            case 410:

                                { //Response410
                                    var body = response.ReadResponseAsString();
                                    if (body != null)
                                    {
                                        var parsedBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(body);
                                        responses.Response410 = parsedBody;
                                        return responses;
                                    }
                                }

                                break;

                        }

                        // Reached for undocumented codes and for documented codes with null
                        // bodies.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                // Rethrows synchronous failures unchanged.
                throw;
            }
        }
        
        /// <summary>
        /// Inputs for update: only the required Id. The new template content travels separately, as
        /// the request argument.
        /// </summary>
        public class UpdateClientConfigurationTemplateRequestParameters
        {
            /// <summary>
            /// The unique identifier for the client configuration template.
            /// </summary>
            public string Id { get; set; }
            

            /// <summary>
            /// Identical path construction to get and delete.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // A non-string session id is treated as missing.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId  == null)
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                
                // Checked after the session id, so that error wins when both are absent.
                var id = this.Id;
                if (id == null)
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");

                // Escaping keeps each value inside one path segment.
                var requestUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/client-configuration-templates/{1}"
                    ,Uri.EscapeDataString(sessionId)
                    ,Uri.EscapeDataString(id)
                    );
                
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }



            /// <summary>
            /// Update takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Session headers only, with no Range.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // Forwarded only when the session holds a string token.
                var cSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (cSRFToken != null)
                    headers["PELMEDEX-ICWS-CSRF-Token"] = cSRFToken;
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                    headers["Cookie"] = cookie;
                
                return headers;
            }
        }
        
        /// <summary>
        /// Result of the update call. Its success payload is the operation result contract, not the
        /// updated template.
        /// </summary>
        public class UpdateClientConfigurationTemplateResponses
        {
            /// <summary>
            /// The authentication type and values if web service authentication failed
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Indicates that the new client configuration template has been updated.
            /// </summary>
            internal PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Matches 200 only, passing the operation result or null for an empty body.
            /// </summary>
            public void PerformIfResponseIs200(Action<PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                // Compares StatusCode alone, as the other code-specific helpers do.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }



            /// <summary>
            /// A parametr has an invalid value.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Matches 400.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }



            /// <summary>
            /// The user session does not have the necessary permissions.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Matches 403.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }



            /// <summary>
            /// Resource not found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Matches 404, when the Id names no existing template.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }



            /// <summary>
            /// Server-side error. Typically indicates an unexpectedproblem with some aspect of the Interaction Center.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Matches 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }



            /// <summary>
            /// A required request header was missing.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Matches 401; the challenge header is on WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }



            /// <summary>
            /// One or more required services are not available.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Matches 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }


            /// <summary>
            /// 200 through 299 count as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int)statusCode;
                return code >= 200 && code < 300;
            }

            /// <summary>
            /// Fires for 200 and any other 2xx code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if(IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx code.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (!IsSuccessStatusCode(StatusCode))
                    handler(StatusCode);
            }

            /// <summary>
            /// Seven codes mirroring UpdateClientConfigurationTemplate's switch; keep them in step.
            /// </summary>
            private static readonly HttpStatusCode[] KnownResponseCodes = new HttpStatusCode[]
            {
                HttpStatusCode.OK,
                HttpStatusCode.BadRequest,
                HttpStatusCode.Forbidden,
                HttpStatusCode.NotFound,
                HttpStatusCode.InternalServerError,
                HttpStatusCode.Unauthorized,
                HttpStatusCode.Gone
            };

            /// <summary>
            /// Runs only for codes not in the seven above, for example 201 or 204.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                if (KnownResponseCodes.Contains(StatusCode) == true)
                    return;
                handler(StatusCode);
            }

            /// <summary>
            /// Set by the continuation and publicly writable, which makes it the single input every
            /// Perform method tests.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
