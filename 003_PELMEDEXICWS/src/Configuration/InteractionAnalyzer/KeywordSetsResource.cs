/*
 * Wraps the keyword-set configuration endpoints of a session-scoped REST service: list, create,
 * fetch by id and delete. Each operation pairs a request-parameters class with a responses class.
 * The request class builds the escaped path, an optional query string and headers taken from
 * session state. The responses class records the HTTP status and the deserialized body for each
 * documented status. The operation method checks its arguments, gets the URI and headers, passes
 * them to the shared IWebServiceUtility for the HTTP call, and returns a task whose continuation
 * reads and disposes the response. Callers then branch on the outcome through the Perform methods
 * instead of reading bodies directly.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;

using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.InteractionAnalyzer
{
    /// <summary>
    /// Keeps no per-call state of its own. Every operation reads session values such as the session
    /// id from the injected utility at call time, so a session change between calls is picked up
    /// without rebuilding this object.
    /// </summary>
    public class KeywordSetsResource : IResource
    {
        /// <summary>
        /// Shared by all four operations. It supplies session parameters, joins path and query into
        /// the final URI and performs the HTTP call, and it is also handed to each
        /// request-parameters class.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The argument is stored without a null check. A null utility first shows up when an
        /// operation runs, as a NullReferenceException thrown synchronously from GetUri.
        /// </summary>
        public KeywordSetsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// GET a list of all Keyword Sets.
        /// </summary>
        public global::System.Threading.Tasks.Task<GetKeywordSetsResponses> GetKeywordSets(GetKeywordSetsRequestParameters requestParameters)
        {
            // Checked before anything else, so a missing parameter object fails synchronously with
            // ArgumentNullException rather than as a faulted task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // Captured by the continuation, which overwrites it with the numeric status that the
            // switch below tests.
            var statusCode = -1;
            // Only the synchronous steps are inside this block. A missing session id from GetUri,
            // or an exception thrown directly by CallAsync, reaches the caller from this method
            // itself. Failures of the HTTP call arrive later through the returned task.
            try {
                // Created before the call and captured by the continuation. The continuation fills
                // in the status, any header values and at most one body property, then returns
                // this same object.
                var responses = new GetKeywordSetsResponses();

                // Runs before any request is sent. It throws ArgumentException when the session
                // holds no string sessionId, so in that case nothing goes over the wire.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Headers are computed at this point from current session state. A token or cookie
                // stored after this line does not affect this request.
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET carries no body, which is why the payload argument is null.
                var webRequestResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // ExecuteSynchronously with the default scheduler runs the continuation on the
                // thread that completes the call, never on a captured UI or request context.
                // Because CancellationToken.None is passed and no NotOn options are set, the
                // continuation runs whatever the outcome of the call.
                return webRequestResponseTask.ContinueWith(t => {
                    // Throwing here faults the returned task. Callers awaiting it see an
                    // AggregateException whose inner exceptions are those of the failed call. The
                    // fallback exception only covers a faulted task that reports no exception
                    // object.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    // A cancelled call is not faulted, so it passes the check above. Reading
                    // Result then throws, which faults the returned task instead of cancelling it.
                    var response = t.Result;
                    // Disposing the response on every exit means all headers and body text must be
                    // read inside this block. The returned object keeps only the extracted strings
                    // and deserialized contracts.
                    using (response) {
                        // Stored before the switch, so every returned object can be routed through
                        // the Perform methods, including those for undocumented codes or null
                        // bodies.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Each documented status parses its body into the matching ResponseNNN
                        // property. A null body leaves the switch through break, so the object
                        // comes back with only StatusCode and any header set, and the matching
                        // Perform handler receives null. A code not listed, such as 404 here,
                        // skips the switch entirely and is reachable only through PerformDefault
                        // and PerformOnFailureResponse.
                        switch (statusCode) {
                            case 200:
                                
				// Read before the body, so the Content-Range value is kept even when the body
				// turns out to be null.
				responses.Content_Range = response.GetHeader("Content-Range");

                                var content200 = response.ReadResponseAsString();
                                if (content200 == null) break;

                                // A 200 body is parsed as the collection contract, unlike
                                // GetKeywordSet, which parses a single KeywordSetDataContract.
                                var deserializedContent200 = KeywordSetsDataContract.CreateFromJson(content200);
                                responses.Response200 = deserializedContent200;

                                return responses;
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if (content400 == null) break;

                                // Every error status shares ErrorDataContract; only the property
                                // that receives it differs, so each Perform method hands back the
                                // body of its own status.
                                var deserializedContent400 = ErrorDataContract.CreateFromJson(content400);
                                responses.Response400 = deserializedContent400;

                                return responses;
                            case 401:
                                
				// Read before the body, so the authentication scheme survives a 401 whose body is
				// null.
				responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var content401 = response.ReadResponseAsString();
                                if (content401 == null) break;

                                var deserializedContent401 = ErrorDataContract.CreateFromJson(content401);
                                responses.Response401 = deserializedContent401;

                                return responses;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if (content500 == null) break;

                                var deserializedContent500 = ErrorDataContract.CreateFromJson(content500);
                                responses.Response500 = deserializedContent500;

                                return responses;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if (content410 == null) break;

                                var deserializedContent410 = ErrorDataContract.CreateFromJson(content410);
                                responses.Response410 = deserializedContent410;

                                return responses;
                        }

                        // Reached for undocumented status codes and for documented ones whose body
                        // read as null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception ex) {
                // A bare throw keeps the original stack trace of the synchronous failure.
                throw;
            }
        }

        /// <summary>
        /// Every property is optional. A fresh instance with nothing set sends no query string and
        /// no Range header. GetUri can fail only when the session id is missing.
        /// </summary>
        public class GetKeywordSetsRequestParameters {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                // Taken from session state, not from this object. A value stored under the key
                // that is not a string becomes null through the as-cast and is treated as missing.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Braced placeholders are replaced with escaped values below.
                var pathTemplate = "/icws/{sessionId}/configuration/keyword-sets";
                // Escaping before substitution keeps separators in the value from changing the
                // path. For example, a session id a/b becomes a%2Fb and stays within one segment.
                var path = pathTemplate
                    .Replace("{sessionId}", Uri.EscapeDataString(sessionId));
                // Path and query string are combined by the utility; this class never builds an
                // absolute URI itself.
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Each non-null property appends &amp;name=value with its value escaped, and the first
            /// character is then dropped to remove the leading ampersand. Example: Select =
            /// "id,name" and OrderBy = "name" build "&amp;select=id%2Cname&amp;orderBy=name", and
            /// the method returns "select=id%2Cname&amp;orderBy=name". With all four null, the
            /// builder is empty and string.Empty is returned.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                                                                        // Only null means absent. An empty string still
                                                                        // emits select= with no value.
                                                                        if (Select != null) {
                            queryStringBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(Select));
                        }
                                                                                                            // Appended after select, so parameter order in the
                                                                                                            // URI follows the order of these checks, not the
                                                                                                            // order the properties were set.
                                                                                                            if (Where != null) {
                            queryStringBuilder.AppendFormat("&where={0}", global::System.Uri.EscapeDataString(Where));
                        }
                                                                                                            // Same pattern as select: a null value is skipped,
                                                                                                            // anything else is escaped and appended.
                                                                                                            if (OrderBy != null) {
                            queryStringBuilder.AppendFormat("&orderBy={0}", global::System.Uri.EscapeDataString(OrderBy));
                        }
                                                                                                            // Last parameter checked; with only this one set,
                                                                                                            // the result is "rightsFilter=" followed by the
                                                                                                            // escaped value.
                                                                                                            if (RightsFilter != null) {
                            queryStringBuilder.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(RightsFilter));
                        }
                                                        // ToString(1, Length - 1) depends on a non-empty
                                                        // builder starting with the ampersand of its first
                                                        // parameter. Any new parameter must follow the same
                                                        // &name= prefix, or its first character would be
                                                        // cut.
                                                        return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call. The CSRF token and cookie come from session
            /// state, and Range is the only header taken from this object.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) { 
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var iCWS_CSRF_Token_ = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                // A header is added only when the session holds a string under its key, so a
                // session without a token or cookie simply sends neither.
                if (iCWS_CSRF_Token_ != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_Token_;
                var Cookie_ = webServiceUtility.GetSessionParameter("Cookie") as string;
                // The cookie is forwarded verbatim from session state; this class does not parse
                // or merge cookie values.
                if (Cookie_ != null) headerParameters["Cookie"] = Cookie_;
                var Range_ = Range;
                // The RangeParameter object is passed through as the header value; converting it
                // to header text is left to CallAsync.
                if (Range_ != null) headerParameters["Range"] = Range_;
                return headerParameters;
            }
            
            /// <summary>
            /// When null, no Range header is sent and the server decides how much of the list to
            /// return.
            /// </summary>
            public RangeParameter Range {
                get;
                set;
            }
            
            /// <summary>
            /// Pass raw text. GetQueryString escapes it, so text that is already encoded gets
            /// encoded twice, for example %2C becoming %252C.
            /// </summary>
            public string Select {
                get;
                set;
            }
            
            /// <summary>
            /// Raw text as well; it is escaped together with the other parameters when the URI is
            /// built.
            /// </summary>
            public string Where {
                get;
                set;
            }
            
            /// <summary>
            /// Sent as orderBy, escaped the same way; null omits the parameter entirely.
            /// </summary>
            public string OrderBy {
                get;
                set;
            }
            
            /// <summary>
            /// Sent as rightsFilter; like the other query properties, only null omits it.
            /// </summary>
            public string RightsFilter {
                get;
                set;
            }
        }

        /// <summary>
        /// Filled once by the GetKeywordSets continuation. At most one ResponseNNN property is set,
        /// the one matching StatusCode; the rest stay null. Handlers run synchronously on the
        /// caller's thread, and several Perform methods can fire for one response, for example a
        /// 200 triggers both PerformIfResponseIs200 and PerformOnSuccessResponse.
        /// </summary>
        public class GetKeywordSetsResponses {
            /// <summary>
            /// The name of the authentication scheme the client should use. Schemes are defined at /icws/authentication-schemes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// The content-range header. This will be set on the response contains the values for the query range parameter.
            /// </summary>
            public string Content_Range { get; internal set; }
            
            /// <summary>
            /// Internal, so callers reach the list only through PerformIfResponseIs200, which ties
            /// reading it to the status check.
            /// </summary>
            internal KeywordSetsDataContract Response200 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 200.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs200(global::System.Action<KeywordSetsDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so callers can pass an optional
                // action without guarding it.
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Tests the recorded status, not whether Response200 was set, so a 200 whose body
                // read as null still invokes the handler, with null.
                if (statusCode != global::System.Net.HttpStatusCode.OK) {
                    return;
                }

                // Runs inline before this method returns; any exception from the handler
                // propagates to the caller.
                handler(Response200);
            }
            
            /// <summary>
            /// Holds the parsed error for 400, or null when that response had no body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 400.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs400(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Only an exact BadRequest match invokes the handler; other 4xx codes not listed
                // in the switch go to PerformDefault.
                if (statusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }

                handler(Response400);
            }
            
            /// <summary>
            /// Set only by the 500 case of the switch; other 5xx codes leave it null.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 500.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs500(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Other server errors such as 503 do not match here and reach only PerformDefault
                // and PerformOnFailureResponse.
                if (statusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }

                handler(Response500);
            }
            
            /// <summary>
            /// Filled alongside WWW_Authenticate; the header can be present while this stays null
            /// if the body was null.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 401.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs401(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // A 401 handler can read WWW_Authenticate from this same object to learn which
                // scheme the server expects.
                if (statusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }

                handler(Response401);
            }
            
            /// <summary>
            /// Error body for 410, null when no body was read.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 410.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs410(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Gone is matched exactly, like every status handler in this class.
                if (statusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(Response410);
            }
            
            
            /// <summary>
            /// Covers the whole 2xx range, not only the codes documented in the switch. Example:
            /// 206 gives true even though this class has no body for it, while 199 and 300 give
            /// false.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // The handler receives the status itself, since a 2xx other than 200 has no parsed
                // body on this object.
                if (IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code that is not between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // A StatusCode that was never assigned reads as 0, which lies outside 200 to 299
                // and so counts as failure.
                if (!IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP response that was undocumented.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // This list must match the cases of the GetKeywordSets switch. A case added there
                // but not here would make PerformDefault fire alongside the specific handler for
                // that status.
                if (statusCode == global::System.Net.HttpStatusCode.OK || statusCode == global::System.Net.HttpStatusCode.BadRequest || statusCode == global::System.Net.HttpStatusCode.InternalServerError || statusCode == global::System.Net.HttpStatusCode.Unauthorized || statusCode == global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(statusCode);
            }
            
            /// <summary>
            /// The HTTP response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// POST a new Keyword Set. 
        /// </summary>
        public global::System.Threading.Tasks.Task<CreateKeywordSetResponses> CreateKeywordSet(CreateKeywordSetRequestParameters requestParameters, KeywordSetDataContract request)
        {
            // Same synchronous check as in the other operations; no request is built when the
            // parameters are missing.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // The body is required for a POST, so a null contract fails here before the session id
            // is looked up.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;
            try {
                // Create has no Content-Range header, so this responses type records only
                // WWW-Authenticate among headers.
                var responses = new CreateKeywordSetResponses();

                // Throws synchronously when the session has no string sessionId, before the body
                // is serialized.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // SerializeToJson runs here, before the task exists, so a serialization error
                // escapes this method directly rather than faulting the returned task. The
                // resulting JSON string is the POST body.
                var webRequestResponseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParameters);

                // Same continuation setup as GetKeywordSets: inline on the completing thread,
                // default scheduler, and no cancellation of the continuation itself.
                return webRequestResponseTask.ContinueWith(t => {
                    // A faulted POST surfaces to callers as an AggregateException from the
                    // returned task, the same as in the GET operations.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var response = t.Result;
                    // The response is disposed on every exit, so all reads below happen before the
                    // object is returned.
                    using (response) {
                        // Recorded before the switch so undocumented codes still reach the Perform
                        // methods.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Success here is 201, not 200. A 200 from the server matches no case and
                        // leaves every body property null.
                        switch (statusCode) {
                            case 201:
                                
				

                                // A 201 has no header to capture. Its body is parsed as an
                                // operation result rather than as the created keyword set.
                                var content201 = response.ReadResponseAsString();
                                if (content201 == null) break;

                                var deserializedContent201 = UpdateOperationResultDataContract.CreateFromJson(content201);
                                responses.Response201 = deserializedContent201;

                                return responses;
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if (content400 == null) break;

                                var deserializedContent400 = ErrorDataContract.CreateFromJson(content400);
                                responses.Response400 = deserializedContent400;

                                return responses;
                            // 403 is handled for create but has no case in GetKeywordSets, so the
                            // two responses classes differ in their Perform methods.
                            case 403:
                                var content403 = response.ReadResponseAsString();
                                if (content403 == null) break;

                                var deserializedContent403 = ErrorDataContract.CreateFromJson(content403);
                                responses.Response403 = deserializedContent403;

                                return responses;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if (content500 == null) break;

                                var deserializedContent500 = ErrorDataContract.CreateFromJson(content500);
                                responses.Response500 = deserializedContent500;

                                return responses;
                            case 401:
                                
				// Captured before the body for the same reason as in the GET operations: it
				// survives a null 401 body.
				responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var content401 = response.ReadResponseAsString();
                                if (content401 == null) break;

                                var deserializedContent401 = ErrorDataContract.CreateFromJson(content401);
                                responses.Response401 = deserializedContent401;

                                return responses;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if (content410 == null) break;

                                var deserializedContent410 = ErrorDataContract.CreateFromJson(content410);
                                responses.Response410 = deserializedContent410;

                                return responses;
                        }

                        // Reached for undocumented codes and for documented codes whose body was
                        // null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception ex) {
                // Rethrows synchronous failures such as a missing session id with their original
                // stack trace.
                throw;
            }
        }

        /// <summary>
        /// Has no properties. The URI depends only on the session id, and the keyword set itself is
        /// passed separately to CreateKeywordSet.
        /// </summary>
        public class CreateKeywordSetRequestParameters {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                // The only required input, read from session state; a missing or non-string value
                // throws ArgumentException.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Same collection path as the list request; only the HTTP method distinguishes
                // create from list.
                var pathTemplate = "/icws/{sessionId}/configuration/keyword-sets";
                var path = pathTemplate
                    .Replace("{sessionId}", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended, so the builder stays empty and string.Empty is returned. The
            /// trimming expression would strip a leading ampersand if &amp;name= parameters were
            /// appended, as in GetKeywordSetsRequestParameters.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Same session headers as the list request, with no Range header because this class
            /// has no Range property.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) { 
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var iCWS_CSRF_Token_ = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWS_CSRF_Token_ != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_Token_;
                var Cookie_ = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie_ != null) headerParameters["Cookie"] = Cookie_;
                return headerParameters;
            }
            
        }

        /// <summary>
        /// One instance per CreateKeywordSet call. Only the property matching StatusCode can be
        /// non-null.
        /// </summary>
        public class CreateKeywordSetResponses {
            /// <summary>
            /// The name of the authentication scheme the client should use. Schemes are defined at /icws/authentication-schemes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Internal so that the operation result is reachable only through
            /// PerformIfResponseIs201.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 201.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs201(global::System.Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Created (201) is the status checked here. A 200 reply would reach only
                // PerformDefault and PerformOnSuccessResponse, never this handler.
                if (statusCode != global::System.Net.HttpStatusCode.Created) {
                    return;
                }

                handler(Response201);
            }
            
            /// <summary>
            /// Error body for 400 on create, null when the response had no body.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 400.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs400(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }

                handler(Response400);
            }
            
            /// <summary>
            /// Exists only on the create and single-item response types; the list responses have no
            /// 403 slot.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 403.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs403(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Forbidden is matched exactly; the handler receives null if the 403 body was
                // null.
                if (statusCode != global::System.Net.HttpStatusCode.Forbidden) {
                    return;
                }

                handler(Response403);
            }
            
            /// <summary>
            /// Set only for exactly 500.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 500.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs500(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }

                handler(Response500);
            }
            
            /// <summary>
            /// Paired with WWW_Authenticate, which can be set even when this stays null.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 401.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs401(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }

                handler(Response401);
            }
            
            /// <summary>
            /// Error body for 410, if one was read.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 410.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs410(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(Response410);
            }
            
            
            /// <summary>
            /// Same 2xx test as the other responses classes, so 201 and any other 2xx count as
            /// success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Fires for 201, and also for a 200 that no specific handler in this class covers.
                if (IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code that is not between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Includes every 4xx and 5xx code as well as an unassigned status of 0.
                if (!IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP response that was undocumented.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Mirrors the create switch: 201, 400, 403, 500, 401 and 410. OK is absent from
                // this list, so a 200 is treated as undocumented.
                if (statusCode == global::System.Net.HttpStatusCode.Created || statusCode == global::System.Net.HttpStatusCode.BadRequest || statusCode == global::System.Net.HttpStatusCode.Forbidden || statusCode == global::System.Net.HttpStatusCode.InternalServerError || statusCode == global::System.Net.HttpStatusCode.Unauthorized || statusCode == global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(statusCode);
            }
            
            /// <summary>
            /// The HTTP response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// GET a Keyword Set by id. 
        /// </summary>
        public global::System.Threading.Tasks.Task<GetKeywordSetResponses> GetKeywordSet(GetKeywordSetRequestParameters requestParameters)
        {
            // Fails synchronously, before Id or the session id are checked.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try {
                // Receives at most one body property, depending on which of the seven documented
                // statuses comes back.
                var responses = new GetKeywordSetResponses();

                // Validates both the session id and Id; either one missing throws
                // ArgumentException here, before any request.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // GET with no body; any select or rightsFilter options travel in the URI's query
                // string.
                var webRequestResponseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // Continuation setup identical to the other operations.
                return webRequestResponseTask.ContinueWith(t => {
                    // Rethrows the call's AggregateException so the returned task faults.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var response = t.Result;
                    // Everything needed is read before disposal; the returned object holds no
                    // reference to the response.
                    using (response) {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Adds a 404 case that the list operation lacks, so a missing id is
                        // reported through Response404.
                        switch (statusCode) {
                            case 200:
                                
				

                                var content200 = response.ReadResponseAsString();
                                if (content200 == null) break;

                                // A 200 here is parsed as one keyword set, not the collection
                                // contract used by GetKeywordSets.
                                var deserializedContent200 = KeywordSetDataContract.CreateFromJson(content200);
                                responses.Response200 = deserializedContent200;

                                return responses;
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if (content400 == null) break;

                                var deserializedContent400 = ErrorDataContract.CreateFromJson(content400);
                                responses.Response400 = deserializedContent400;

                                return responses;
                            case 403:
                                var content403 = response.ReadResponseAsString();
                                if (content403 == null) break;

                                var deserializedContent403 = ErrorDataContract.CreateFromJson(content403);
                                responses.Response403 = deserializedContent403;

                                return responses;
                            // Parsed into Response404 when the server returns a body for an
                            // unknown id.
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                if (content404 == null) break;

                                var deserializedContent404 = ErrorDataContract.CreateFromJson(content404);
                                responses.Response404 = deserializedContent404;

                                return responses;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if (content500 == null) break;

                                var deserializedContent500 = ErrorDataContract.CreateFromJson(content500);
                                responses.Response500 = deserializedContent500;

                                return responses;
                            case 401:
                                
				// Read ahead of the body, so the scheme is kept when the 401 body is null.
				responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var content401 = response.ReadResponseAsString();
                                if (content401 == null) break;

                                var deserializedContent401 = ErrorDataContract.CreateFromJson(content401);
                                responses.Response401 = deserializedContent401;

                                return responses;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if (content410 == null) break;

                                var deserializedContent410 = ErrorDataContract.CreateFromJson(content410);
                                responses.Response410 = deserializedContent410;

                                return responses;
                        }

                        // Reached for unlisted statuses and for listed ones whose body read as
                        // null.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception ex) {
                // Keeps the stack trace of synchronous argument failures.
                throw;
            }
        }

        /// <summary>
        /// Id is required, while Select and RightsFilter are optional and go into the query string.
        /// </summary>
        public class GetKeywordSetRequestParameters {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                // The session id is checked first, so when both values are missing the exception
                // names sessionId.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Only null is rejected. An empty Id passes and yields a path whose last segment
                // is empty.
                var id = Id;
                if (id == null) {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Both placeholders are filled with escaped values, sessionId first. For example,
                // an id of "a b" becomes a%20b in the path.
                var pathTemplate = "/icws/{sessionId}/configuration/keyword-sets/{id}";
                var path = pathTemplate
                    .Replace("{sessionId}", Uri.EscapeDataString(sessionId))
                    .Replace("{id}", Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Only Select and RightsFilter are supported. Example: Select = "name" alone builds
            /// "&amp;select=name" and returns "select=name"; both null return string.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                                                                        if (Select != null) {
                            queryStringBuilder.AppendFormat("&select={0}", global::System.Uri.EscapeDataString(Select));
                        }
                                                                                                            if (RightsFilter != null) {
                            queryStringBuilder.AppendFormat("&rightsFilter={0}", global::System.Uri.EscapeDataString(RightsFilter));
                        }
                                        // Relies on the same leading-ampersand rule as the list
                                        // request's query builder.
                                        return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Session-derived CSRF token and cookie only; there is no Range header for a single
            /// item.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) { 
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var iCWS_CSRF_Token_ = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWS_CSRF_Token_ != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_Token_;
                var Cookie_ = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie_ != null) headerParameters["Cookie"] = Cookie_;
                return headerParameters;
            }
            
            /// <summary>
            /// Keyword set id.
            /// </summary>
            public string Id {
                get;
                set;
            }
            
            /// <summary>
            /// Raw text; GetQueryString escapes it as the select parameter.
            /// </summary>
            public string Select {
                get;
                set;
            }
            
            /// <summary>
            /// Raw text, escaped into the rightsFilter parameter; null omits it.
            /// </summary>
            public string RightsFilter {
                get;
                set;
            }
        }

        /// <summary>
        /// One instance per GetKeywordSet call. Of its seven body properties, at most one is set,
        /// the one matching StatusCode.
        /// </summary>
        public class GetKeywordSetResponses {
            /// <summary>
            /// The name of the authentication scheme the client should use. Schemes are defined at /icws/authentication-schemes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Internal; read through PerformIfResponseIs200 only.
            /// </summary>
            internal KeywordSetDataContract Response200 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 200.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs200(global::System.Action<KeywordSetDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Only OK passes; the handler receives null if the 200 body was null.
                if (statusCode != global::System.Net.HttpStatusCode.OK) {
                    return;
                }

                handler(Response200);
            }
            
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 400.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs400(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }

                handler(Response400);
            }
            
            /// <summary>
            /// Error body for 403, null if none was read.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 403.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs403(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Forbidden) {
                    return;
                }

                handler(Response403);
            }
            
            /// <summary>
            /// Set when the id is not found and the server returns a body.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 404.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs404(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // NotFound is matched exactly; other 4xx codes not in the switch go to
                // PerformDefault.
                if (statusCode != global::System.Net.HttpStatusCode.NotFound) {
                    return;
                }

                handler(Response404);
            }
            
            /// <summary>
            /// Only exactly 500 fills this.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 500.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs500(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }

                handler(Response500);
            }
            
            /// <summary>
            /// Accompanied by WWW_Authenticate, which can be set even when this remains null.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 401.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs401(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }

                handler(Response401);
            }
            
            /// <summary>
            /// Error body for 410, if one was read.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 410.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs410(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(Response410);
            }
            
            
            /// <summary>
            /// Any 2xx counts as success, regardless of whether the switch had a case for it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // The handler gets the status code, not a body.
                if (IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code that is not between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Also fires for an unassigned StatusCode of 0.
                if (!IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP response that was undocumented.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Mirrors the seven cases of the GetKeywordSet switch; the two must change
                // together.
                if (statusCode == global::System.Net.HttpStatusCode.OK || statusCode == global::System.Net.HttpStatusCode.BadRequest || statusCode == global::System.Net.HttpStatusCode.Forbidden || statusCode == global::System.Net.HttpStatusCode.NotFound || statusCode == global::System.Net.HttpStatusCode.InternalServerError || statusCode == global::System.Net.HttpStatusCode.Unauthorized || statusCode == global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(statusCode);
            }
            
            /// <summary>
            /// The HTTP response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        ///  DELETE a Keyword Set by id. 
        /// </summary>
        public global::System.Threading.Tasks.Task<DeleteKeywordSetResponses> DeleteKeywordSet(DeleteKeywordSetRequestParameters requestParameters)
        {
            // No request body exists for delete, so only the parameters object is checked.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try {
                // A delete that succeeds with 204 leaves every body property null; only StatusCode
                // is set.
                var responses = new DeleteKeywordSetResponses();

                // Throws ArgumentException for a missing session id or a null Id before anything
                // is sent.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body; the target is identified only by the path.
                var webRequestResponseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParameters);

                // Same continuation setup as the other operations.
                return webRequestResponseTask.ContinueWith(t => {
                    // A failed call surfaces through the returned task as an AggregateException.
                    if (t.IsFaulted) throw t.Exception ?? new Exception("Unable to execute web service call");
                    var response = t.Result;
                    // Disposed on every exit; a 204 leaves without reading the body at all.
                    using (response) {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;

                        // Adds 204 to the error cases shared with GetKeywordSet.
                        switch (statusCode) {
                            // No Content has no body to parse, so this case returns as soon as the
                            // status is recorded.
                            case 204:
                                
				

                                

                                return responses;
                            // Parsed into Response403 when the server refuses the delete and
                            // returns a body.
                            case 403:
                                var content403 = response.ReadResponseAsString();
                                if (content403 == null) break;

                                var deserializedContent403 = ErrorDataContract.CreateFromJson(content403);
                                responses.Response403 = deserializedContent403;

                                return responses;
                            // Filled when the id does not exist and a body is returned.
                            case 404:
                                var content404 = response.ReadResponseAsString();
                                if (content404 == null) break;

                                var deserializedContent404 = ErrorDataContract.CreateFromJson(content404);
                                responses.Response404 = deserializedContent404;

                                return responses;
                            case 500:
                                var content500 = response.ReadResponseAsString();
                                if (content500 == null) break;

                                var deserializedContent500 = ErrorDataContract.CreateFromJson(content500);
                                responses.Response500 = deserializedContent500;

                                return responses;
                            case 400:
                                var content400 = response.ReadResponseAsString();
                                if (content400 == null) break;

                                var deserializedContent400 = ErrorDataContract.CreateFromJson(content400);
                                responses.Response400 = deserializedContent400;

                                return responses;
                            case 401:
                                
				// Header read first, so it is kept even if the 401 body is null.
				responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");

                                var content401 = response.ReadResponseAsString();
                                if (content401 == null) break;

                                var deserializedContent401 = ErrorDataContract.CreateFromJson(content401);
                                responses.Response401 = deserializedContent401;

                                return responses;
                            case 410:
                                var content410 = response.ReadResponseAsString();
                                if (content410 == null) break;

                                var deserializedContent410 = ErrorDataContract.CreateFromJson(content410);
                                responses.Response410 = deserializedContent410;

                                return responses;
                        }

                        // Reached for undocumented codes, including a 200, and for documented
                        // codes with a null body.
                        return responses;
                    }
                }, global::System.Threading.CancellationToken.None, global::System.Threading.Tasks.TaskContinuationOptions.ExecuteSynchronously, global::System.Threading.Tasks.TaskScheduler.Default);
            }
            catch(Exception ex) {
                // Synchronous failures keep their original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Like GetKeywordSetRequestParameters but without query properties; Id is required.
        /// </summary>
        public class DeleteKeywordSetRequestParameters {
            internal Uri GetUri(IWebServiceUtility webServiceUtility) {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // A null Id throws; an empty one is not rejected and yields an empty last path
                // segment.
                var id = Id;
                if (id == null) {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                // Same item path as the single-item GET, so only the HTTP method distinguishes the
                // two.
                var pathTemplate = "/icws/{sessionId}/configuration/keyword-sets/{id}";
                var path = pathTemplate
                    .Replace("{sessionId}", Uri.EscapeDataString(sessionId))
                    .Replace("{id}", Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended, so this returns string.Empty and the URI has no query part.
            /// </summary>
            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            /// <summary>
            /// Same session-derived CSRF token and cookie headers as the other operations.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility) { 
                var headerParameters = new global::System.Collections.Generic.Dictionary<string, object>();
                var iCWS_CSRF_Token_ = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iCWS_CSRF_Token_ != null) headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iCWS_CSRF_Token_;
                var Cookie_ = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (Cookie_ != null) headerParameters["Cookie"] = Cookie_;
                return headerParameters;
            }
            
            /// <summary>
            /// Keyword set id.
            /// </summary>
            public string Id {
                get;
                set;
            }
            
        }

        /// <summary>
        /// Unlike the other responses classes, the success case has no body property;
        /// PerformIfResponseIs204 takes a parameterless action.
        /// </summary>
        public class DeleteKeywordSetResponses {
            /// <summary>
            /// The name of the authentication scheme the client should use. Schemes are defined at /icws/authentication-schemes.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            
            /// <summary>
            /// Performs an action if the resource returned HTTP 204.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs204(global::System.Action handler)
            {
                // A null handler is ignored, as in every Perform method.
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Only NoContent matches. A 200 from the server is treated as undocumented and
                // reaches PerformDefault and PerformOnSuccessResponse.
                if (statusCode != global::System.Net.HttpStatusCode.NoContent) {
                    return;
                }

                // Invoked with no argument because a 204 has no body to pass.
                handler();
            }

            /// <summary>
            /// Error body for a refused delete, null if none was read.
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 403.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs403(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Forbidden) {
                    return;
                }

                handler(Response403);
            }
            
            /// <summary>
            /// Filled when the id does not exist and a body was returned.
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 404.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs404(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.NotFound) {
                    return;
                }

                handler(Response404);
            }
            
            /// <summary>
            /// Only exactly 500 fills this.
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 500.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs500(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.InternalServerError) {
                    return;
                }

                handler(Response500);
            }
            
            /// <summary>
            /// Error body for 400, if one was read.
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 400.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs400(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.BadRequest) {
                    return;
                }

                handler(Response400);
            }
            
            /// <summary>
            /// WWW_Authenticate can be set even when this stays null.
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 401.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs401(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Unauthorized) {
                    return;
                }

                handler(Response401);
            }
            
            /// <summary>
            /// Error body for 410, null when the response had none.
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// Performs an action if the resource returned HTTP 410.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformIfResponseIs410(global::System.Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                if (statusCode != global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(Response410);
            }
            
            
            /// <summary>
            /// Same 2xx rule as the other responses classes, so 204 counts as success.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeAsInt = (int)statusCode;
                return statusCodeAsInt >= 200 && statusCodeAsInt < 300;
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnSuccessResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // For a 204, both this handler and PerformIfResponseIs204 fire.
                if (IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP status code that is not between 200 and 299.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformOnFailureResponse(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // An unassigned StatusCode of 0 also counts as failure here.
                if (!IsSuccessStatusCode(statusCode)) {
                    handler(statusCode);
                }
            }
            
            /// <summary>
            /// Performs an action if the resource returned an HTTP response that was undocumented.
            /// </summary>
            /// <param name="handler">The action to perform</param>
            public void PerformDefault(global::System.Action<HttpStatusCode> handler) {
                if (handler == null) {
                    return;
                }

                var statusCode = StatusCode;
                // Mirrors the delete switch: 204, 403, 404, 500, 400, 401 and 410. Keep it in step
                // with that switch, or PerformDefault fires alongside a specific handler.
                if (statusCode == global::System.Net.HttpStatusCode.NoContent || statusCode == global::System.Net.HttpStatusCode.Forbidden || statusCode == global::System.Net.HttpStatusCode.NotFound || statusCode == global::System.Net.HttpStatusCode.InternalServerError || statusCode == global::System.Net.HttpStatusCode.BadRequest || statusCode == global::System.Net.HttpStatusCode.Unauthorized || statusCode == global::System.Net.HttpStatusCode.Gone) {
                    return;
                }

                handler(statusCode);
            }
            
            /// <summary>
            /// The HTTP response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
