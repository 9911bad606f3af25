/*
 * Wraps two GET calls against a configuration web service: one lists dialer rule set ACLs and the
 * other fetches a single ACL by id. For each call, the caller fills a request-parameters object.
 * The method asks that object for the request URI and headers, both built from session values held
 * by the injected utility, then passes them to the utility's CallAsync. A continuation reads the
 * HTTP status and parses the JSON body into a typed slot on a fresh responses object. The caller
 * then branches through that object's Perform… methods. A string "sessionId" session parameter
 * must exist before either call, or building the URI throws.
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
    /// Holds no per-request state beyond the injected utility. Each call builds its own responses
    /// object, so overlapping calls do not see each other's results.
    /// </summary>
    public class InteractionDialerRuleSetAclsResource : IResource
    {
        /// <summary>
        /// Used for reading session values, building URIs and sending the request. It is stored as
        /// given and first touched when a request method builds its URI.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public InteractionDialerRuleSetAclsResource(IWebServiceUtility webServiceUtility)
        {

            this._WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Provides a list of rule set ACLs.
        /// </summary>

        public Task<GetInteractionDialerRuleSetAclsResponses> GetInteractionDialerRuleSetAcls(GetInteractionDialerRuleSetAclsRequestParameters requestParameters)
        {

            // This check, and everything up to CallAsync, runs on the caller's thread. A null
            // argument therefore throws directly instead of faulting the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation lambda and overwritten with the real status there. It
            // drives the switch below.
            var statusCode = -1;

            // The catch only rethrows with the original stack. An ArgumentException from GetUri
            // (missing sessionId) therefore reaches the caller synchronously, before any task is
            // returned.
            try
            {
                // Created outside the continuation and captured by it, so the object filled in the
                // lambda is the one the returned task yields.
                var responses = new GetInteractionDialerRuleSetAclsResponses();

                // Throws when the "sessionId" session parameter is absent or not a string.
                var webRequestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // GET with no request body. The header dictionary carries the CSRF token, cookie
                // and optional Range header.
                var webResponseTask = _WebServiceUtility.CallAsync(webRequestUri, "GET", null, headerParameters);

                // ExecuteSynchronously with TaskScheduler.Default runs the mapping on the thread
                // that completes the web call, ignoring any ambient scheduler.
                // CancellationToken.None means the continuation always gets scheduled.
                return webResponseTask.ContinueWith(
                    t =>
                    {
                        // Rethrowing the AggregateException from inside the continuation faults
                        // the returned task. Its exception then wraps the original
                        // AggregateException, so callers must unwrap two levels.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // If the web task was cancelled rather than faulted, reading Result throws
                        // here and the returned task faults.
                        var webResponse = t.Result;

                        // The response is disposed once the headers and body have been copied out.
                        // The responses object keeps no reference to it.
                        using (webResponse)
                        {
                            // Recorded before the switch, so codes the switch does not list are
                            // still reported. For example, a 404 on the list call leaves every
                            // body slot null and makes PerformDefault and PerformOnFailureResponse
                            // fire.
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;

                            switch (statusCode)
                            {
                                // The Content-Range header is copied before the body is read. It
                                // is taken only on 200, so for every other status Content_Range
                                // stays null.
                                case 200:

                                    responses.Content_Range = webResponse.GetHeader("Content-Range");
                                    string response200Json = webResponse.ReadResponseAsString();
                                    // A null body falls through to break and then the final
                                    // return. The caller gets the same object with StatusCode 200
                                    // and Response200 null, and PerformIfResponseIs200 still calls
                                    // its handler, passing null.
                                    if (response200Json != null)
                                    {
                                        var response200 =
                                            InteractionDialerRuleSetAclsDataContract.CreateFromJson(response200Json);
                                        responses.Response200 = response200;

                                        return responses;
                                    }

                                    break;
                                // Every listed error status parses its body as the shared
                                // ErrorDataContract, each into its own slot. Only the matching
                                // PerformIfResponseIs… handler sees it.
                                case 400:

                                    string response400Json = webResponse.ReadResponseAsString();
                                    if (response400Json != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(response400Json);
                                        responses.Response400 = response400;

                                        return responses;
                                    }

                                    break;
                                case 500:

                                    string response500Json = webResponse.ReadResponseAsString();
                                    if (response500Json != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(response500Json);
                                        responses.Response500 = response500;

                                        return responses;
                                    }

                                    break;
                                // The challenge header is kept only for 401, before the body is
                                // parsed, so it is available even when the body is null.
                                case 401:

                                    responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                    string response401Json = webResponse.ReadResponseAsString();
                                    if (response401Json != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(response401Json);
                                        responses.Response401 = response401;

                                        return responses;
                                    }

                                    break;
                                case 410:

                                    string response410Json = webResponse.ReadResponseAsString();
                                    if (response410Json != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(response410Json);
                                        responses.Response410 = response410;

                                        return responses;
                                    }

                                    break;
                            }

                            // Reached for status codes not listed in the switch and for listed
                            // codes whose body came back null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {

                // A bare throw keeps the original stack trace.
                throw;
            }

        }

        /// <summary>
        /// Provides a single rule set ACL.
        /// </summary>

        public Task<GetInteractionDialerRuleSetAclResponses> GetInteractionDialerRuleSetAcl(GetInteractionDialerRuleSetAclRequestParameters requestParameters)
        {

            // Same flow as the list call. The differences are that no Content-Range is read, 403
            // and 404 bodies are parsed, and GetUri also requires Id.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new GetInteractionDialerRuleSetAclResponses();

                var webRequestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The Id is already part of the URI path here, so the request carries no Range
                // header.
                var webResponseTask = _WebServiceUtility.CallAsync(webRequestUri, "GET", null, headerParameters);

                // Same continuation settings as the list call. A faulted web task surfaces as a
                // nested AggregateException.
                return webResponseTask.ContinueWith(
                    t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // Throws for a cancelled web task, faulting the returned task.
                        var webResponse = t.Result;

                        using (webResponse)
                        {
                            // Set first so unlisted statuses such as 409 still reach
                            // PerformDefault.
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;

                            switch (statusCode)
                            {
                                case 200:

                                    // A null body leaves Response200 null while StatusCode still
                                    // says 200.
                                    string response200Json = webResponse.ReadResponseAsString();
                                    if (response200Json != null)
                                    {
                                        var response200 =
                                            InteractionDialerRuleSetAclDataContract.CreateFromJson(response200Json);
                                        responses.Response200 = response200;

                                        return responses;
                                    }

                                    break;
                                case 400:

                                    string response400Json = webResponse.ReadResponseAsString();
                                    if (response400Json != null)
                                    {
                                        var response400 = ErrorDataContract.CreateFromJson(response400Json);
                                        responses.Response400 = response400;

                                        return responses;
                                    }

                                    break;
                                // 403 and 404 are handled only by this single-item call. The list
                                // responses class has no slots for them.
                                case 403:

                                    string response403Json = webResponse.ReadResponseAsString();
                                    if (response403Json != null)
                                    {
                                        var response403 = ErrorDataContract.CreateFromJson(response403Json);
                                        responses.Response403 = response403;

                                        return responses;
                                    }

                                    break;
                                case 404:

                                    string response404Json = webResponse.ReadResponseAsString();
                                    if (response404Json != null)
                                    {
                                        var response404 = ErrorDataContract.CreateFromJson(response404Json);
                                        responses.Response404 = response404;

                                        return responses;
                                    }

                                    break;
                                case 500:

                                    string response500Json = webResponse.ReadResponseAsString();
                                    if (response500Json != null)
                                    {
                                        var response500 = ErrorDataContract.CreateFromJson(response500Json);
                                        responses.Response500 = response500;

                                        return responses;
                                    }

                                    break;
                                case 401:

                                    // Captured before the body is read, so it survives a null
                                    // body.
                                    responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                    string response401Json = webResponse.ReadResponseAsString();
                                    if (response401Json != null)
                                    {
                                        var response401 = ErrorDataContract.CreateFromJson(response401Json);
                                        responses.Response401 = response401;

                                        return responses;
                                    }

                                    break;
                                case 410:

                                    string response410Json = webResponse.ReadResponseAsString();
                                    if (response410Json != null)
                                    {
                                        var response410 = ErrorDataContract.CreateFromJson(response410Json);
                                        responses.Response410 = response410;

                                        return responses;
                                    }

                                    break;
                            }

                            // Returned for statuses the switch does not list and for listed ones
                            // whose body was null.
                            return responses;
                        }
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default
                );
            }
            catch (Exception)
            {

                // Rethrows synchronous failures, such as a missing sessionId or Id, unchanged.
                throw;
            }

        }
        // ReSharper disable once InconsistentNaming
        public class GetInteractionDialerRuleSetAclsResponses
        {
            /// <summary>
            /// Content_Range is set only on 200 and WWW_Authenticate only on 401. For every other
            /// status both stay null.
            /// </summary>
            public string Content_Range { get; internal set; }
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only when the status is 200 and the body is non-null. Callers read it through
            /// PerformIfResponseIs200, since the getter is internal.
            /// </summary>
            internal InteractionDialerRuleSetAclsDataContract Response200 { get; set; }

            /// <summary>
            /// Null handlers are ignored. The handler runs only when StatusCode is 200, even if the
            /// body failed to arrive and the argument is null.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerRuleSetAclsDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.OK) return;
                handler(this.Response200);
            }

            /// <summary>
            /// Set only for a 400 with a non-null body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Runs only for status 400 and passes the parsed error, which may be null.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.BadRequest) return;
                handler(this.Response400);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Runs only for status 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.InternalServerError) return;
                handler(this.Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Runs only for status 401. The challenge header is exposed separately through
            /// WWW_Authenticate.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.Unauthorized) return;
                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Runs only for status 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.Gone) return;
                handler(this.Response410);
            }

            /// <summary>
            /// Treats the whole 2xx range as success, so 200 and 299 pass and 300 does not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;

            }

            /// <summary>
            /// Exactly one of this method and PerformOnFailureResponse calls a non-null handler for
            /// any status. For example, 204 counts as success here, although no 204 body slot
            /// exists.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))

                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every non-2xx status, including the listed error codes, so it can run
            /// alongside a matching PerformIfResponseIs… handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))

                    handler(StatusCode);
            }
            /// <summary>
            /// Fires only for statuses without a dedicated handler here, which are those other than
            /// 200, 400, 500, 401 and 410. A 404 or 204 on the list call therefore lands here.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (this.StatusCode == HttpStatusCode.OK ||
                    this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.InternalServerError ||
                    this.StatusCode == HttpStatusCode.Unauthorized ||
                    this.StatusCode == HttpStatusCode.Gone) return;

                handler(this.StatusCode);
            }

            /// <summary>
            /// The setter is public, so changing StatusCode after the call redirects which Perform…
            /// handlers fire. The body slots stay as they were.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        // ReSharper disable once InconsistentNaming
        public class GetInteractionDialerRuleSetAclsRequestParameters
        {

            /// <summary>
            /// Extract a subset of rule set ACLs by requesting a range of items, using the result sets from their respective methods to select particular items. This is useful when implementing a data browsing interface. You can use a Range header to extract a set of items.You must specify either items (for example, users=0-999) or a pair of endpoints (for example, users=1000-1999). Maximum chunk size is 1000 items and minimum is 1 item. The maximum combined Request URL and raw HTTP header length (including headers) is 4000 characters; if your parameters are so long that exceed this limit, you should POST the request.
            /// </summary>
            public RangeParameter Range { get; set; }
            /// <summary>
            /// The properties to return per object. The set of available properties for an object is defined by the Properties subresource. Properties can be referenced by their safeName values.
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Filter results using the specified aFilter property values.
            /// </summary>
            public string Where { get; set; }
            /// <summary>
            /// A list of sort clauses, separated by commas.
            /// </summary>
            public string OrderBy { get; set; }
            /// <summary>
            /// Include items only for which you have the specified rights. For example, some methods support “update” as the rightsFilter, resulting in the server returning only those items for which your user account is privileged to update. The other right values depend on the area of the server in which your account exists. The Access Control List configuration acts as a good guide for the kinds of results showed by rightsFilter.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Builds the list URL from the session id alone. The filters go into the query string
            /// and the Range goes into a header.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The as cast makes a non-string session value behave like a missing one, and both
                // throw below.
                string sessionIdSP = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionIdSP == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // query path
                var queryPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-rule-set-acls", Uri.EscapeDataString(sessionIdSP));

                // The query string may be empty when no filter property is set.
                return webServiceUtility.CreateUri(queryPath, GetQueryString());
            }

            /// <summary>
            /// Each non-null filter is appended with a leading '&amp;' and its value
            /// percent-escaped. For example, Select "id name" and OrderBy "id" give
            /// "&amp;select=id%20name&amp;orderBy=id". The first character is then cut off, giving
            /// "select=id%20name&amp;orderBy=id".
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();

                // Only null is skipped. An empty string still emits "select=" with no value.
                if (Select != null)
                {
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

                // With no filters set, the empty string is returned instead of calling ToString
                // with a length of -1.
                if (queryStringBuilder.Length == 0)
                {
                    return string.Empty;
                }

                return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
            }

            /// <summary>
            /// Returns a fresh dictionary per call. Each header is added only when its value is
            /// present.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The CSRF token is sent only when it is stored as a string under the same name in
                // the session parameters.
                string XININICWSCSRFTokenSP = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (XININICWSCSRFTokenSP != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = XININICWSCSRFTokenSP;
                }

                // A session cookie is forwarded when one is stored as a string.
                string CookieSP = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (CookieSP != null)
                {
                    headerParameters["Cookie"] = CookieSP;
                }
                var RangeP = Range;
                if (RangeP != null)
                {
                    // The RangeParameter object is stored as is, not as a string, because the
                    // dictionary holds objects. Turning it into header text is left to the
                    // utility's CallAsync.
                    headerParameters["Range"] = RangeP;
                }
                return headerParameters;
            }
        }

        // ReSharper disable once InconsistentNaming
        public class GetInteractionDialerRuleSetAclResponses
        {
            /// <summary>
            /// Set only for a 401 response and otherwise null. This class has no Content-Range
            /// property.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Filled only on 200 with a non-null body.
            /// </summary>
            internal InteractionDialerRuleSetAclDataContract Response200 { get; set; }

            /// <summary>
            /// Runs only when StatusCode is 200. The argument may be null if the body was missing.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerRuleSetAclDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.OK) return;
                handler(this.Response200);
            }

            internal ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.BadRequest) return;
                handler(this.Response400);
            }

            /// <summary>
            /// Set only for a 403 with a non-null body.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Runs only for status 403.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.Forbidden) return;
                handler(this.Response403);
            }

            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Runs only for status 404, for example when no ACL has the given Id.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.NotFound) return;
                handler(this.Response404);
            }

            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Runs only for status 500.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.InternalServerError) return;
                handler(this.Response500);
            }

            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Runs only for status 401.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.Unauthorized) return;
                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Runs only for status 410.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;

                if (this.StatusCode != HttpStatusCode.Gone) return;
                handler(this.Response410);
            }

            /// <summary>
            /// Same 2xx test as the list responses class.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInt = (int)statusCode;
                return statusCodeInt >= 200 && statusCodeInt < 300;

            }

            /// <summary>
            /// Fires for any status from 200 to 299.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (IsSuccessStatusCode(StatusCode))

                    handler(StatusCode);
            }

            /// <summary>
            /// Fires for every status outside 200–299, including those with their own handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (!IsSuccessStatusCode(StatusCode))

                    handler(StatusCode);
            }
            /// <summary>
            /// Excludes the seven statuses this class has handlers for. Anything else, such as 409
            /// or 204, reaches the handler.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;

                if (this.StatusCode == HttpStatusCode.OK ||
                    this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Forbidden ||
                    this.StatusCode == HttpStatusCode.NotFound ||
                    this.StatusCode == HttpStatusCode.InternalServerError ||
                    this.StatusCode == HttpStatusCode.Unauthorized ||
                    this.StatusCode == HttpStatusCode.Gone) return;

                handler(this.StatusCode);
            }

            /// <summary>
            /// Public setter. Reassigning it changes which handlers fire but not which body slots
            /// were filled.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        // ReSharper disable once InconsistentNaming
        public class GetInteractionDialerRuleSetAclRequestParameters
        {

            /// <summary>
            /// The identifier for the rule set ACL to return.
            /// </summary>
            public string Id { get; set; }
            /// <summary>
            /// The properties to return per object. The set of available properties for an object is defined by the Properties subresource. Properties can be referenced by their safeName values.
            /// </summary>
            public string Select { get; set; }
            /// <summary>
            /// Include items only for which you have the specified rights. For example, some methods support “update” as the rightsFilter, resulting in the server returning only those items for which your user account is privileged to update. The other right values depend on the area of the server in which your account exists. The Access Control List configuration acts as a good guide for the kinds of results showed by rightsFilter.
            /// </summary>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Both the session id and Id are required, and each is escaped separately into the
            /// path.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // A non-string or absent value is treated as missing.
                string sessionIdSP = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionIdSP == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected, so an empty Id passes. Escaping keeps an Id such as "a/b"
                // in one segment as "a%2Fb".
                if (Id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // query path
                var queryPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-rule-set-acls/{1}", Uri.EscapeDataString(sessionIdSP), Uri.EscapeDataString(Id));

                // The query string is empty when neither Select nor RightsFilter is set.
                return webServiceUtility.CreateUri(queryPath, GetQueryString());
            }

            /// <summary>
            /// Uses the same '&amp;'-prefix-and-trim scheme as the list call but with only two
            /// filters. RightsFilter "update" alone yields "rightsFilter=update".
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

                // Avoids trimming an empty builder when no filter is set.
                if (queryStringBuilder.Length == 0)
                {
                    return string.Empty;
                }

                return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);
            }

            /// <summary>
            /// Same session-derived CSRF token and cookie headers as the list call. This call has
            /// no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // Added only when the session stores the token as a string.
                string XININICWSCSRFTokenSP = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (XININICWSCSRFTokenSP != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = XININICWSCSRFTokenSP;
                }

                // Forwarded only when present as a string.
                string CookieSP = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (CookieSP != null)
                {
                    headerParameters["Cookie"] = CookieSP;
                }
                return headerParameters;
            }
        }
    }
}
