/*
 * Runs two GET calls on the stage-set ACL configuration endpoints: one lists entries and one
 * fetches a single entry by id. Each public method asks its request-parameters object for a URI
 * and a header dictionary, passes them to the injected utility's CallAsync, and in a continuation
 * maps the HTTP status onto a typed slot of a responses object, parsing the body with a data
 * contract's CreateFromJson. Callers then use the Perform* methods on that object to run a handler
 * for the matching status. The session id, CSRF token and cookie all come from the utility's
 * session parameters, and a missing session id fails before any request is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.ICWS.Configuration.InteractionDialer;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.InteractionDialer
{
    /// <summary>
    /// The only field is the utility set in the constructor, so each call's state lives in its own
    /// parameters and responses objects.
    /// </summary>
    public class InteractionDialerStageSetAclsResource : IResource
    {
        /// <summary>
        /// Supplies session parameters, builds URIs and performs the HTTP call; both public methods
        /// and both nested parameter classes depend on it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Stores the utility without a null check, so a null value first fails when a method calls
        /// GetUri.
        /// </summary>
        public InteractionDialerStageSetAclsResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// A null argument, or a missing session id found in GetUri, throws synchronously before
        /// any task exists. Transport and parsing failures instead surface through the returned
        /// task, whose result carries the status code plus at most one filled response slot.
        /// </summary>
        public Task<GetInteractionDialerStageSetAclsResponses> GetInteractionDialerStageSetAcls(GetInteractionDialerStageSetAclsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // Captured by the continuation and used only as the switch value there.
            var statusCode = -1;

            try
            {
                // Created before the call so the continuation closure fills this instance and
                // returns it.
                var responses = new GetInteractionDialerStageSetAclsResponses();

               // The URI is built before the call, so a missing session id throws
               // ArgumentException here and no request is made.
               var uri = requestParameters.GetUri(_WebServiceUtility);
               var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

               // The body is null because a GET sends none; the headers carry the CSRF token,
               // cookie and Range when each is present.
               var webServiceCallTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

               // ExecuteSynchronously runs the status mapping on the thread that completed the
               // call, TaskScheduler.Default keeps it off any captured UI scheduler, and
               // CancellationToken.None means the continuation cannot be cancelled on its own.
               return webServiceCallTask.ContinueWith(t =>
                {
                    // Rethrowing the AggregateException faults the returned task. A cancelled call
                    // is not IsFaulted, so it reaches t.Result, which throws and faults the
                    // continuation as well.
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The using disposes the response on every exit, including the early returns
                    // inside the switch, so headers and body must be read inside this block.
                    using (var webServiceResponse = t.Result)
                    {
                        // Set for every status, including ones with no case below; all Perform*
                        // methods decide from this value alone.
                        responses.StatusCode = webServiceResponse.StatusCode;


                        statusCode = (int)webServiceResponse.StatusCode;
                        // Only 200, 400, 401, 500 and 410 are parsed. Any other code, such as 404,
                        // leaves every ResponseNNN null and returns with only StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                // Read only on a 200, before the body, so Content_Range stays null
                                // for every other status.
                                responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                                var response200Data = webServiceResponse.ReadResponseAsString();
                                // If the body comes back null, break reaches the final return with
                                // Response200 still null, and PerformIfResponseIs200 will then
                                // pass null to its handler.
                                if (response200Data != null)
                                {
                                    // An exception from CreateFromJson escapes the continuation
                                    // and faults the returned task.
                                    var response200 = InteractionDialerStageSetAclsDataContract.CreateFromJson(response200Data);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;

                            case 400:
                                var response400Data = webServiceResponse.ReadResponseAsString();
                                if (response400Data != null)
                                {
                                    // Every error status shares ErrorDataContract; only the slot
                                    // it lands in tells them apart.
                                    var response400 = ErrorDataContract.CreateFromJson(response400Data);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;

                            case 401:
                                // The challenge header is captured before the body, and only in
                                // this case.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Data = webServiceResponse.ReadResponseAsString();
                                if (response401Data != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(response401Data);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;

                            case 500:
                                var response500Data = webServiceResponse.ReadResponseAsString();
                                if (response500Data != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(response500Data);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;

                            case 410:
                                var response410Data = webServiceResponse.ReadResponseAsString();
                                if (response410Data != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(response410Data);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                    }
                    // Reached for unlisted statuses or a null body; StatusCode is set in both
                    // cases.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
             catch (Exception)
             {
                 // Only synchronous exceptions from GetUri, GetHeaderParameters or CallAsync reach
                 // this rethrow; failures inside the continuation go into the task instead.
                 throw;
             }
        }

        /// <summary>
        /// Same flow as the list call, but Id is required in the path, 403 and 404 are also parsed,
        /// and there is no Range header or Content-Range capture.
        /// </summary>
        public Task<GetInteractionDialerStageSetAclResponses> GetInteractionDialerStageSetAcl(GetInteractionDialerStageSetAclRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new GetInteractionDialerStageSetAclResponses();

               // Throws ArgumentException synchronously when either sessionId or Id is missing.
               var uri = requestParameters.GetUri(_WebServiceUtility);
               var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

               var webServiceCallTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

               return webServiceCallTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // The returned task faults with this AggregateException nested inside its
                        // own.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // All headers and the body must be read before this block disposes the
                    // response.
                    using (var webServiceResponse = t.Result)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;


                        statusCode = (int)webServiceResponse.StatusCode;
                        // Seven statuses are parsed: 200 into the item contract and the other six
                        // into ErrorDataContract. Any other status leaves only StatusCode set.
                        switch (statusCode)
                        {
                            case 200:
                                var response200Data = webServiceResponse.ReadResponseAsString();
                                if (response200Data != null)
                                {
                                    // The single-item contract differs from the list contract used
                                    // by GetInteractionDialerStageSetAcls.
                                    var response200 = InteractionDialerStageSetAclDataContract.CreateFromJson(response200Data);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;

                            case 400:
                                var response400Data = webServiceResponse.ReadResponseAsString();
                                if (response400Data != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(response400Data);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;

                            case 401:
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Data = webServiceResponse.ReadResponseAsString();
                                if (response401Data != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(response401Data);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;

                            // 403 and 404 are parsed here but not in the list call, where they
                            // fall through with only StatusCode set.
                            case 403:
                                var response403Data = webServiceResponse.ReadResponseAsString();
                                if (response403Data != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(response403Data);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;

                            case 404:
                                var response404Data = webServiceResponse.ReadResponseAsString();
                                if (response404Data != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(response404Data);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;

                            case 500:
                                var response500Data = webServiceResponse.ReadResponseAsString();
                                if (response500Data != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(response500Data);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;

                            case 410:
                                var response410Data = webServiceResponse.ReadResponseAsString();
                                if (response410Data != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(response410Data);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                    }
                    // Reached for unlisted statuses or a null body, returning StatusCode with no
                    // filled slot.
                    return responses;
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
             catch (Exception)
             {
                 throw;
             }
        }

        /// <summary>
        /// Every property is optional; a null property is left out of the request entirely.
        /// </summary>
        public class GetInteractionDialerStageSetAclsRequestParameters
        {
            /// <summary>
            /// Sent as a header, not in the query string, and the RangeParameter object itself goes
            /// into the dictionary, so its text form is up to the utility.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// This and the next three strings are not validated or parsed here; each is
            /// percent-escaped and sent as given.
            /// </summary>
            public string Select { get; set; }

            public string Where { get; set; }

            public string OrderBy { get; set; }

            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session value must be a string. Any other type fails the as cast and is
                // reported the same way as a missing value.
                var sessionId0 = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId0 == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Escaping keeps characters such as '/' or '?' in the session id from changing the
                // path, and InvariantCulture keeps the formatting independent of the current
                // culture.
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-stage-set-acls", Uri.EscapeDataString(sessionId0));
                // Path and query are passed separately; with no options set, the query is an empty
                // string.
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }


            /// <summary>
            /// Appends each present option with a leading '&amp;', then drops the first character.
            /// Example: Select="id" and OrderBy="name", with the others null, give
            /// "&amp;select=id&amp;orderBy=name", which is returned as
            /// "select=id&amp;orderBy=name".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                var selectLocal = Select;
                if (selectLocal != null)
                {
                    // EscapeDataString encodes '&', '=' and spaces, so a value such as "a=b&c"
                    // becomes "a%3Db%26c" and stays one parameter.
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectLocal));
                }

                var whereLocal = Where;
                if (whereLocal != null)
                {
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(whereLocal));
                }

                var orderByLocal = OrderBy;
                if (orderByLocal != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderByLocal));
                }

                var rightsFilterLocal = RightsFilter;
                if (rightsFilterLocal != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterLocal));
                }

                // The first character is always the '&' of whichever option came first. The Length
                // check returns an empty string when nothing was appended, avoiding ToString(1,
                // -1), which would throw.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Builds a new dictionary on each call with entries only for values present. Session
            /// values that are not strings are skipped without error.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                // The token is read and written under the same key name.
                var inINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (inINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = inINICWSCSRFToken;
                }

                // The cookie is forwarded from the session parameters unchanged.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                var rangeLocal = Range;
                if (rangeLocal != null)
                {
                    // Only the list request carries a Range header; the single-item request has
                    // none.
                    headerParameters["Range"] = rangeLocal;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Filled by the continuation in GetInteractionDialerStageSetAcls. It holds the status code
        /// and at most one parsed body.
        /// </summary>
        public class GetInteractionDialerStageSetAclsResponses
        {
            /// <summary>
            /// Set only on a 200 response and null otherwise.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// Every Perform* method below chooses whether to run from this value alone.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            /// <summary>
            /// Internal, so callers reach the parsed list only through PerformIfResponseIs200.
            /// </summary>
            internal InteractionDialerStageSetAclsDataContract Response200 { get; set; }

            /// <summary>
            /// A null handler is ignored. The handler runs only when StatusCode is OK, and it can
            /// receive null if the body read returned null.
            /// </summary>
            public void PerformIfResponseIs200(Action<InteractionDialerStageSetAclsDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke(Response200);
            }
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Checks the status code, not whether Response400 is set.
            /// </summary>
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

                handler.Invoke(Response400);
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

                handler.Invoke(Response500);
            }
            /// <summary>
            /// Set only in the 401 case and null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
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

                handler.Invoke(Response401);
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

                handler.Invoke(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success. Example: 204 counts as success even though no
            /// response slot is filled for it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInteger = (int)statusCode;
                return statusCodeInteger >= 200 && statusCodeInteger < 300;
            }

            /// <summary>
            /// Runs for any 2xx with just the status code, whereas PerformIfResponseIs200 passes
            /// the parsed body and only for exactly 200.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Runs for every non-2xx code, including 1xx and 3xx. Example: 304 and 404 both reach
            /// this handler.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Runs only for statuses with no PerformIfResponseIsNNN method. Example: 404 reaches
            /// the handler here, while 200 does not. The excluded list matches the switch cases in
            /// GetInteractionDialerStageSetAcls, so both must change together.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }
        }

        /// <summary>
        /// Id is required and goes into the path. Select and RightsFilter are optional query
        /// options.
        /// </summary>
        public class GetInteractionDialerStageSetAclRequestParameters
        {
            /// <summary>
            /// Escaped into a single path segment by GetUri.
            /// </summary>
            public string Id { get; set; }

            public string Select { get; set; }

            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId0 = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId0 == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Checked after the session id, so when both are missing the error names
                // sessionId.
                var id0 = Id;
                if (id0 == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Both segments are escaped, so an Id containing '/' becomes %2F and stays one
                // path segment.
                var uri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/interaction-dialer-stage-set-acls/{1}", Uri.EscapeDataString(sessionId0), Uri.EscapeDataString(id0));
                return webServiceUtility.CreateUri(uri, GetQueryString());
            }


            /// <summary>
            /// Same scheme as the list request, limited to select and rightsFilter. Example:
            /// RightsFilter="x" alone gives "&amp;rightsFilter=x", which is returned as
            /// "rightsFilter=x".
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                var selectLocal = Select;
                if (selectLocal != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(selectLocal));
                }

                var rightsFilterLocal = RightsFilter;
                if (rightsFilterLocal != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilterLocal));
                }

                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Adds only the CSRF token and cookie; there is no Range for a single item.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParameters = new Dictionary<string, object>();
                var inINICWSCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (inINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = inINICWSCSRFToken;
                }

                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Filled by the continuation in GetInteractionDialerStageSetAcl; at most one of the seven
        /// slots is set.
        /// </summary>
        public class GetInteractionDialerStageSetAclResponses
        {
            public HttpStatusCode StatusCode { get; set; }
            /// <summary>
            /// Internal, so the item is reached through PerformIfResponseIs200, which can pass null
            /// when the body read returned null.
            /// </summary>
            internal InteractionDialerStageSetAclDataContract Response200 { get; set; }

            public void PerformIfResponseIs200(Action<InteractionDialerStageSetAclDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke(Response200);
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

                handler.Invoke(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// 403 and 404 handlers exist only on this single-item responses type.
            /// </summary>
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

                handler.Invoke(Response403);
            }
            internal ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound)
                {
                    return;
                }

                handler.Invoke(Response404);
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

                handler.Invoke(Response500);
            }
            /// <summary>
            /// Set only in the 401 case and null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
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

                handler.Invoke(Response401);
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

                handler.Invoke(Response410);
            }

            /// <summary>
            /// Treats 200 through 299 as success, the same test the list responses use.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusCodeInteger = (int)statusCode;
                return statusCodeInteger >= 200 && statusCodeInteger < 300;
            }

            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Runs for every non-2xx code, including the seven parsed error statuses.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler.Invoke(StatusCode);
                }
            }

            /// <summary>
            /// Skips the seven statuses that have PerformIfResponseIsNNN methods. Example: 409
            /// reaches the handler, while 404 does not. This list must match the switch in
            /// GetInteractionDialerStageSetAcl.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }

                handler.Invoke(StatusCode);
            }
        }
    }
}
