/*
 * Wraps the five HTTP operations on the session-scoped wrap-up-codes configuration path: listing
 * the collection, fetching, creating, replacing and deleting a single entry. Each operation method
 * builds a URI and a header dictionary from its nested request-parameter class, with the session
 * id, CSRF token and cookie coming from session parameters held by the shared web-service utility.
 * The method then sends the call through that utility and attaches a continuation that sorts the
 * reply by HTTP status. The status and any parsed JSON body go into a nested responses object,
 * whose PerformIf/PerformOn methods let callers branch on the outcome. Request objects must be
 * complete before the call, since the URI and headers are read from them at call time.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;
using System.Globalization;
using System.Net;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Every operation method follows the same three steps: it validates its arguments, asks its
    /// parameter object for a URI and headers, and then maps the reply into its responses object
    /// inside a continuation. The only state shared across calls is the injected utility, so one
    /// instance can serve several calls, provided the utility's session parameters are already set.
    /// </summary>
    public class WrapUpCodesResource : IResource
    {
        /// <summary>
        /// Supplies the session parameters (session id, CSRF token, cookie), builds final URIs and
        /// performs the HTTP call; every operation and every parameter class goes through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// The utility is stored as given, without a null check, so a null argument only fails on
        /// the first operation call, when GetUri dereferences it.
        /// </summary>
        public WrapUpCodesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Gets a list containing either all wrap-up codes or those wrap-up codes matching the filter query parameters if they were supplied.
        /// </summary>
        /// <returns cref="Task{GetWrapUpCodesResponses}" />
        public Task<GetWrapUpCodesResponses> GetWrapUpCodes(GetWrapUpCodesRequestParameters requestParameters)
        {
            // This check runs before any URI or network work, so a null argument throws at the
            // call site rather than through the returned task.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            // Declared outside the continuation and captured by it; the continuation assigns the
            // numeric form of the reply status here and switches on it.
            var statusCode = -1;

            // Anything thrown before the continuation is attached propagates to the caller
            // unchanged and synchronously. For example, GetUri raises an ArgumentException when
            // the session id is missing. The returned task never sees such failures.
            try
            {
                // Created before the call and captured by the continuation, which fills it in and
                // returns it. The caller only ever sees it as the task's result.
                var responses = new GetWrapUpCodesResponses();
                // Throws ArgumentException if the "sessionId" session parameter is absent or not a
                // string.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                // Holds the CSRF token and cookie when present, plus the optional Range paging
                // object.
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET carries no body, so null is passed as the content argument.
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);

                // ExecuteSynchronously lets the mapping run inline on the thread that completes
                // the call, avoiding a second scheduling hop. TaskScheduler.Default keeps it off
                // any ambient scheduler that might be current. CancellationToken.None means the
                // continuation cannot be cancelled, so the returned task always settles once the
                // call settles.
                return responseTask.ContinueWith(t => {
                    // A faulted call is rethrown inside the continuation, so the returned task
                    // faults as well instead of producing a responses object. When the
                    // antecedent's Exception is null, a generic exception is thrown instead.
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    // Result is read only after the fault check, so the faulted path above is not
                    // what reaches it.
                    var webServiceResponse = t.Result;

                    // The response is disposed when the switch returns, so every header and body
                    // read must happen inside this block. The data contracts built here are
                    // complete objects by the time disposal occurs.
                    using (webServiceResponse)
                    {
                        // StatusCode is set before any body handling. Unlisted statuses, and
                        // listed ones whose body read returns null, therefore still report the
                        // real code to the PerformIf/PerformOn methods.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        // Each listed status reads the body and parses it into the matching typed
                        // slot. For example, a 400 with a JSON error body fills Response400 and
                        // returns at once. A 403 is not listed here, so it skips every case and
                        // leaves only StatusCode set.
                        switch (statusCode)
                        {
                            // Content-Range is captured only on 200, before the body is read. On
                            // every other status Content_Range stays null.
                            case 200:
                                responses.Content_Range = webServiceResponse.GetHeader("Content-Range");
                                var response200Json = webServiceResponse.ReadResponseAsString();
                                // A null body skips parsing and breaks out of the switch.
                                // Response200 then stays null, but PerformIfResponseIs200 still
                                // fires, with a null argument.
                                if (response200Json != null)
                                {
                                    var response200 = WrapUpCodesDataContract.CreateFromJson(response200Json);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;
                            // 400, 401, 500 and 410 all parse the body as an ErrorDataContract.
                            // Each result goes into its own ResponseNNN slot, so only the slot
                            // matching the status is ever filled.
                            case 400:
                                var response400Json = webServiceResponse.ReadResponseAsString();
                                if (response400Json != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            // 401 is the only error case that also records the WWW-Authenticate
                            // header, and it does so before reading the body, so the header
                            // survives even when the body is null.
                            case 401:
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Json = webServiceResponse.ReadResponseAsString();
                                if (response401Json != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Json = webServiceResponse.ReadResponseAsString();
                                if (response500Json != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Json = webServiceResponse.ReadResponseAsString();
                                if (response410Json != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for statuses without a case (for example 403, 404 or 302) and
                        // for listed statuses whose body read gave null. In both situations the
                        // caller gets StatusCode and at most a header value.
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
        /// Creates a new wrap up code with the requested properties.
        /// </summary>
        /// <returns cref="Task{CreateWrapUpCodeResponses}" />
        public Task<CreateWrapUpCodeResponses> CreateWrapUpCode(CreateWrapUpCodeRequestParameters requestParameters, WrapUpCodeDataContract request)
        {
            // Both arguments are checked up front, so nothing is serialized or sent if either is
            // missing.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");

            var statusCode = -1;

            try
            {
                // Filled by the continuation below; the POST path expects 201 rather than 200 on
                // success.
                var responses = new CreateWrapUpCodeResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized before the call starts, so later changes to the request
                // object do not affect what is sent. POST goes to the collection path, with no id
                // segment.
                var responseTask = _WebServiceUtility.CallAsync(uri, "POST", request.SerializeToJson(), headerParams);

                // The options match the other operations: inline execution on the completing
                // thread, the default scheduler, and no cancellation.
                return responseTask.ContinueWith(t => {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var webServiceResponse = t.Result;

                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Success here is 201, and its body is an
                            // UpdateOperationResultDataContract rather than a wrap-up-code
                            // contract. A 200 reply has no case and falls to the final return.
                            case 201:
                                var response201Json = webServiceResponse.ReadResponseAsString();
                                if (response201Json != null)
                                {
                                    var response201 = UpdateOperationResultDataContract.CreateFromJson(response201Json);
                                    responses.Response201 = response201;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Json = webServiceResponse.ReadResponseAsString();
                                if (response400Json != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            // Unlike the list call, creation maps 403 to its own slot,
                            // Response403. It has no 404 case, because the collection path has no
                            // id to miss.
                            case 403:
                                var response403Json = webServiceResponse.ReadResponseAsString();
                                if (response403Json != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Json);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Json = webServiceResponse.ReadResponseAsString();
                                if (response500Json != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            // The case order in this switch differs from the list call's, but it
                            // has no effect, because each case matches exactly one distinct code.
                            case 401:
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Json = webServiceResponse.ReadResponseAsString();
                                if (response401Json != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Json = webServiceResponse.ReadResponseAsString();
                                if (response410Json != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        // For example, a 200 or 404 here returns with only StatusCode set. Callers
                        // see that through PerformDefault or PerformOnSuccess/FailureResponse.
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
        /// Gets a wrap up code for the given id with default or the requested properties.
        /// </summary>
        /// <returns cref="Task{GetWrapUpCodeResponses}" />
        public Task<GetWrapUpCodeResponses> GetWrapUpCode(GetWrapUpCodeRequestParameters requestParameters)
        {
            // Only the parameter object is needed. The target id is carried inside it and checked
            // later by GetUri, which throws ArgumentException synchronously if Id is null.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            var statusCode = -1;

            try
            {
                var responses = new GetWrapUpCodeResponses();
                // Builds ".../wrap-up-codes/{id}". The id is escaped, so an id containing "/"
                // becomes a single path segment ("x/y" becomes "x%2Fy").
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with no body. Header parameters carry the CSRF token and cookie only; this
                // single-item call sends no Range.
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headerParams);

                return responseTask.ContinueWith(t => {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var webServiceResponse = t.Result;

                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // A 200 body parses to a single WrapUpCodeDataContract, not the
                            // collection contract the list call uses.
                            case 200:
                                var response200Json = webServiceResponse.ReadResponseAsString();
                                if (response200Json != null)
                                {
                                    var response200 = WrapUpCodeDataContract.CreateFromJson(response200Json);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Json = webServiceResponse.ReadResponseAsString();
                                if (response400Json != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403Json = webServiceResponse.ReadResponseAsString();
                                if (response403Json != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Json);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            // 404 is handled for single-item calls because the id segment may not
                            // match anything. It is parsed like the other errors, into its own
                            // slot.
                            case 404:
                                var response404Json = webServiceResponse.ReadResponseAsString();
                                if (response404Json != null)
                                {
                                    var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404Json);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Json = webServiceResponse.ReadResponseAsString();
                                if (response500Json != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Json = webServiceResponse.ReadResponseAsString();
                                if (response401Json != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Json = webServiceResponse.ReadResponseAsString();
                                if (response410Json != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        // Statuses outside 200/400/403/404/500/401/410, and listed statuses with a
                        // null body, end here with only StatusCode (and possibly WWW-Authenticate)
                        // set.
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
        /// Deletes a wrap up code.
        /// </summary>
        /// <returns cref="Task{DeleteWrapUpCodeResponses}" />
        public Task<DeleteWrapUpCodeResponses> DeleteWrapUpCode(DeleteWrapUpCodeRequestParameters requestParameters)
        {
            // As with the single GET, the id is validated inside GetUri rather than here, so a
            // null Id surfaces as ArgumentException("id") from the call itself.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            var statusCode = -1;

            try
            {
                var responses = new DeleteWrapUpCodeResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body. It targets the same id-bearing path as the single GET and
                // the update.
                var responseTask = _WebServiceUtility.CallAsync(uri, "DELETE", null, headerParams);

                return responseTask.ContinueWith(t => {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var webServiceResponse = t.Result;

                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        // There is no 204 case: a successful delete has no body to parse, so it
                        // falls through to the final return with only StatusCode set.
                        // PerformIfResponseIs204 checks only that status.
                        switch (statusCode)
                        {
                            case 403:
                                var response403Json = webServiceResponse.ReadResponseAsString();
                                if (response403Json != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Json);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404Json = webServiceResponse.ReadResponseAsString();
                                if (response404Json != null)
                                {
                                    var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404Json);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Json = webServiceResponse.ReadResponseAsString();
                                if (response500Json != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Json = webServiceResponse.ReadResponseAsString();
                                if (response400Json != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The authentication challenge header is kept here as in the other
                                // operations, so callers can read WWW_Authenticate after a 401
                                // even if the body is null.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Json = webServiceResponse.ReadResponseAsString();
                                if (response401Json != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Json = webServiceResponse.ReadResponseAsString();
                                if (response410Json != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        // The normal exit for a 204 success, and for any status not listed above.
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
        /// Updates a wrap up code with the requested properties.
        /// </summary>
        /// <returns cref="Task{UpdateWrapUpCodeResponses}" />
        public Task<UpdateWrapUpCodeResponses> UpdateWrapUpCode(UpdateWrapUpCodeRequestParameters requestParameters, WrapUpCodeDataContract request)
        {
            // Both the id holder and the replacement body are required; each null check throws
            // ArgumentNullException before any URI is built.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");
            if (request == null)
                throw new ArgumentNullException("request");

            var statusCode = -1;

            try
            {
                var responses = new UpdateWrapUpCodeResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParams = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT to the id path with the serialized contract as the body. As in create,
                // serialization happens before the call is sent.
                var responseTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParams);

                return responseTask.ContinueWith(t => {
                    if (t.IsFaulted)
                        throw t.Exception ?? new Exception("Unable to execute web service call");

                    var webServiceResponse = t.Result;

                    using (webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int)webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Success for update is 200 (not 201). Its body is parsed as an
                            // UpdateOperationResultDataContract, the same contract type create
                            // uses.
                            case 200:
                                var response200Json = webServiceResponse.ReadResponseAsString();
                                if (response200Json != null)
                                {
                                    var response200 = UpdateOperationResultDataContract.CreateFromJson(response200Json);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400Json = webServiceResponse.ReadResponseAsString();
                                if (response400Json != null)
                                {
                                    var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response400Json);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                                break;
                            case 403:
                                var response403Json = webServiceResponse.ReadResponseAsString();
                                if (response403Json != null)
                                {
                                    var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response403Json);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                                break;
                            case 404:
                                var response404Json = webServiceResponse.ReadResponseAsString();
                                if (response404Json != null)
                                {
                                    var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response404Json);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500Json = webServiceResponse.ReadResponseAsString();
                                if (response500Json != null)
                                {
                                    var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response500Json);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                                break;
                            case 401:
                                responses.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");
                                var response401Json = webServiceResponse.ReadResponseAsString();
                                if (response401Json != null)
                                {
                                    var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response401Json);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410Json = webServiceResponse.ReadResponseAsString();
                                if (response410Json != null)
                                {
                                    var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(response410Json);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                                break;
                        }
                        // For example, a 201 or 204 from the update call has no case, returns
                        // here, and is reported only through StatusCode.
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
        /// Collection of optional Request Parameters that can be supplied when calling the GetWrapUpCodes method.
        /// </summary>
        public class GetWrapUpCodesRequestParameters
        {
            /// <summary>
            /// Specify 'start' and 'count' query parameter values to page through the result set.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public RangeParameter Range { get; set; }
            
            /// <summary>
            /// A list of the item properties to include in the result set. If this parameter is excluded, the default item set will be returned. Refer to the data model for the available optional properties.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string Select { get; set; }
            
            /// <summary>
            /// A filter to match items by. Refer to the API framework documentation for the format of filter expressions.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string Where { get; set; }
            
            /// <summary>
            /// A comma-separated list of properties to sort results by. The default sort order is ascending. The '-' prefix may be added to indicate a descending sort order.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string OrderBy { get; set; }
            
            /// <summary>
            /// The type of rights to filter results by.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Only active for users with the multi-language administration right. Filters returned entities so only those in the authenticated user's language preferences are sent to the client.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string MultiLanguage { get; set; }

            /// <summary>
            /// Turns the session's "sessionId" parameter into the collection path. A missing value,
            /// or one that is not a string (the "as string" cast yields null), throws
            /// ArgumentException. For example, sessionId "abc" gives
            /// "/icws/abc/configuration/wrap-up-codes", which is handed with the query string to
            /// the utility's CreateUri.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // EscapeDataString percent-encodes reserved characters, so a session id with "/"
                // or "?" cannot add path segments or start a query.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-codes", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Appends one "&amp;name=value" pair per non-null filter, in a fixed order: select,
            /// where, orderBy, rightsFilter, multiLanguage. Range is not part of this string; it
            /// travels as a header. With nothing set, the result is an empty string.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                // Only null is skipped, so an empty Select still emits "select=" with an empty
                // value.
                var select = Select;
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var where = Where;
                if (where != null)
                {
                    // Filter expressions often contain spaces and operators; escaping keeps them
                    // inside one query value ("a b" becomes "a%20b").
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                var orderBy = OrderBy;
                if (orderBy != null)
                {
                    // A leading "-" for descending order passes through EscapeDataString
                    // unchanged, since "-" is an unreserved character.
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                var multiLanguage = MultiLanguage;
                if (multiLanguage != null)
                {
                  queryString.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguage));
                }

                // Drops the leading "&" from the first pair. For example, Select "name" and
                // OrderBy "-id" build "&select=name&orderBy=-id" and return
                // "select=name&orderBy=-id". The returned string has no leading "?".
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// Builds a fresh dictionary per call. Each key is added only when its value is
            /// present, so absent session values produce no header at all rather than an empty one.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                // The CSRF token is copied from the session parameter of the same name, but only
                // when it is stored as a string; any other type is silently left out.
                var iceXsrfTokenSessionProperty = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iceXsrfTokenSessionProperty != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iceXsrfTokenSessionProperty;
                }

                // The cookie session value is forwarded verbatim as the Cookie header, under the
                // same string-only rule.
                var cookieSessionProperty = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionProperty != null)
                {
                    headerParams["Cookie"] = cookieSessionProperty;
                }

                var rangeParam = Range;
                if (rangeParam != null)
                {
                    // The RangeParameter object itself is stored, not a string. How it becomes a
                    // header value is decided by the utility's CallAsync. This is the only request
                    // class that sends Range.
                    headerParams["Range"] = rangeParam;
                }
                
                return headerParams;
            }
        }

        /// <summary>
        /// Collection of possible responses returned from this service call.
        /// </summary>
        public class GetWrapUpCodesResponses
        {
            /// <summary>
            /// Filled only on a 200 reply, from the Content-Range header, which describes which
            /// slice of the result set came back when paging with Range.
            /// </summary>
            public string Content_Range { get; internal set; }
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// The Response slots have internal setters and are filled only by GetWrapUpCodes.
            /// Callers read them through the matching PerformIfResponseIs method.
            /// </summary>
            internal WrapUpCodesDataContract Response200 { get; set; }

            /// <summary>
            /// Runs the handler only when StatusCode is exactly 200. The handler may receive null
            /// if the 200 reply had no readable body.
            /// </summary>
            public void PerformIfResponseIs200(Action<WrapUpCodesDataContract> handler)
            {
                if (handler == null)
                    return;

                // The test is on StatusCode, not on whether Response200 was filled, so the two can
                // disagree when the body was null.
                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Each PerformIfResponseIsNNN method fires for one status only, so a caller can
            /// register several and at most one of them runs.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// Treats the whole 2xx range as success. For example, 200 and 204 count, while 301 and
            /// 400 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNum = (int)statusCode;
                return statusNum >= 200 && statusNum < 300;
            }
            /// <summary>
            /// This method and PerformOnFailureResponse split every status between them, so for a
            /// non-null handler exactly one of the two runs. The handler receives the status code
            /// rather than a body.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs for any status outside 200–299, including 0 when StatusCode was never set (for
            /// example, a responses object built by the caller).
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// A catch-all for statuses this call has no typed slot for. It runs only when the
            /// status matches none of the PerformIfResponseIs methods.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // This list must stay in step with the PerformIfResponseIs methods above. For
                // example, a 403 is not listed here, so the default handler runs for it. Adding a
                // status to the resource switch without adding it here would make both the typed
                // and the default handler fire.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                // Reached, for example, for 403, 404 or 302 on the list call.
                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code returned in the HTTP Response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Collection of optional Request Parameters that can be supplied when calling the CreateWrapUpCode method.
        /// </summary>
        public class CreateWrapUpCodeRequestParameters
        {
            /// <summary>
            /// Creation targets the collection path, so only the session id is needed, with the
            /// same missing-or-wrong-type ArgumentException as the list call.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-codes", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Creation takes no query options, so the URI is built with an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Forwards only the CSRF token and cookie, each added only when stored as a string.
            /// There is no Range, since a POST does not page.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var iceXsrfTokenSessionProperty = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iceXsrfTokenSessionProperty != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iceXsrfTokenSessionProperty;
                }

                var cookieSessionProperty = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionProperty != null)
                {
                    headerParams["Cookie"] = cookieSessionProperty;
                }
                
                return headerParams;
            }
        }

        /// <summary>
        /// Collection of possible responses returned from this service call.
        /// </summary>
        public class CreateWrapUpCodeResponses
        {
            /// <summary>
            /// Set only on a 401, from the response's WWW-Authenticate header; otherwise null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the parsed 201 body. It stays null for any other status, or when the 201 body
            /// read returned null.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Fires only on 201 Created. A 200 from the server does not trigger it; such a reply
            /// reaches PerformDefault and PerformOnSuccessResponse instead.
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Created)
                    return;

                handler(Response201);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// The same 2xx range test as the other responses classes, so a 200 reply counts as
            /// success even though no typed handler exists for it here.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNum = (int)statusCode;
                return statusNum >= 200 && statusNum < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Covers statuses without a typed handler for creation, such as 200, 404 or 409.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Mirrors the create switch: 201, 400, 403, 500, 401 and 410. Keep this list and
                // the switch in step, or a status will either reach no handler or reach two.
                if (StatusCode == HttpStatusCode.Created ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code returned in the HTTP Response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Collection of optional Request Parameters that can be supplied when calling the GetWrapUpCode method.
        /// </summary>
        public class GetWrapUpCodeRequestParameters
        {
            /// <summary>
            /// The unique Id of a Wrap Up Code configuration object
            /// </summary>
            /// <remarks>
            /// This request parameter is required.
            /// </remarks>
            public string Id { get; set; }
            
            /// <summary>
            /// A list of the item properties to include in the result set. If this parameter is excluded, the default item set will be returned. Refer to the data model for the available optional properties.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string Select { get; set; }
            
            /// <summary>
            /// The type of rights to filter results by.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string RightsFilter { get; set; }

            /// <summary>
            /// Only active for users with the multi-language administration right. Filters returned entities so only those in the authenticated user's language preferences are sent to the client.
            /// </summary>
            /// <remarks>
            /// This request parameter is optional.
            /// </remarks>
            public string MultiLanguage { get; set; }

            /// <summary>
            /// Requires both the session id and Id. The session id is checked first, so when both
            /// are missing the exception names "sessionId".
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                // Only null is rejected. An empty Id passes and yields a path ending in
                // "wrap-up-codes/", which then addresses the collection path.
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // For example, sessionId "abc" with Id "x/y" gives
                // "/icws/abc/configuration/wrap-up-codes/x%2Fy"; escaping keeps the id a single
                // segment.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Unlike the list call, there are no where, orderBy or Range options; only select,
            /// rightsFilter and multiLanguage can appear, in that order.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new global::System.Text.StringBuilder();

                var select = Select;
                if (select != null)
                {
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                var multiLanguage = MultiLanguage;
                if (multiLanguage != null)
                {
                  queryString.AppendFormat("&multiLanguage={0}", Uri.EscapeDataString(multiLanguage));
                }

                // For example, RightsFilter "view" alone builds "&rightsFilter=view" and returns
                // "rightsFilter=view"; with no options set, an empty string is returned.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            /// <summary>
            /// The same CSRF-token and cookie forwarding as the other request classes. A
            /// single-item GET sends no Range header.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var iceXsrfTokenSessionProperty = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iceXsrfTokenSessionProperty != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iceXsrfTokenSessionProperty;
                }

                var cookieSessionProperty = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionProperty != null)
                {
                    headerParams["Cookie"] = cookieSessionProperty;
                }
                
                return headerParams;
            }
        }

        /// <summary>
        /// Collection of possible responses returned from this service call.
        /// </summary>
        public class GetWrapUpCodeResponses
        {
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds a single parsed item on 200. It remains null for other statuses, or when the
            /// 200 body was null.
            /// </summary>
            internal WrapUpCodeDataContract Response200 { get; set; }

            /// <summary>
            /// Passes the single-item contract. A null argument means the reply was 200 but its
            /// body read returned null.
            /// </summary>
            public void PerformIfResponseIs200(Action<WrapUpCodeDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// 404 gets its own handler here because the id in the path may not exist; the list
            /// call has no such case.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNum = (int)statusCode;
                return statusNum >= 200 && statusNum < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs only for statuses outside the seven typed ones, for example 409 or 302.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Matches the GetWrapUpCode switch case for case. Both must change together to
                // keep the typed and default handlers mutually exclusive.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code returned in the HTTP Response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Collection of optional Request Parameters that can be supplied when calling the DeleteWrapUpCode method.
        /// </summary>
        public class DeleteWrapUpCodeRequestParameters
        {
            /// <summary>
            /// The unique Id of a Wrap Up Code configuration object
            /// </summary>
            /// <remarks>
            /// This request parameter is required.
            /// </remarks>
            public string Id { get; set; }

            /// <summary>
            /// Same two-stage check as the single GET: a missing or non-string session id fails
            /// first, then a null Id fails with parameter name "id".
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // Deletion uses the same escaped id path as the fetch and update calls, so an id
                // accepted by one builds the same URI for the others.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Deletion has no query options; CreateUri receives an empty query string.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// Only the CSRF token and cookie are forwarded; each is skipped unless the session
            /// stores it as a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var iceXsrfTokenSessionProperty = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iceXsrfTokenSessionProperty != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iceXsrfTokenSessionProperty;
                }

                var cookieSessionProperty = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionProperty != null)
                {
                    headerParams["Cookie"] = cookieSessionProperty;
                }
                
                return headerParams;
            }
        }

        /// <summary>
        /// Collection of possible responses returned from this service call.
        /// </summary>
        public class DeleteWrapUpCodeResponses
        {
            /// <summary>
            /// Set only on a 401 reply; null on success and on every other status.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Takes no argument because a 204 carries no body and the resource method stores
            /// nothing for it; the check is purely on StatusCode.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null)
                    return;

                // A 200 reply to a delete does not match here. It reaches PerformDefault and
                // PerformOnSuccessResponse instead.
                if (StatusCode != HttpStatusCode.NoContent)
                    return;

                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNum = (int)statusCode;
                return statusNum >= 200 && statusNum < 300;
            }
            /// <summary>
            /// A 204 counts as success through the 2xx range test, so both this handler and
            /// PerformIfResponseIs204 fire for a normal delete.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The catch-all for delete statuses other than the seven typed ones, for example 200
            /// or 409.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Lists 204 even though the resource switch has no 204 case: the typed 204 handler
                // needs no parsed body, only the status.
                if (StatusCode == HttpStatusCode.NoContent ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code returned in the HTTP Response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Collection of optional Request Parameters that can be supplied when calling the UpdateWrapUpCode method.
        /// </summary>
        public class UpdateWrapUpCodeRequestParameters
        {
            /// <summary>
            /// The unique Id of a Wrap Up Code configuration object
            /// </summary>
            /// <remarks>
            /// This request parameter is required.
            /// </remarks>
            public string Id { get; set; }

            /// <summary>
            /// Same validation and path as the single GET and the delete: the session id first,
            /// then the required Id, each throwing ArgumentException when missing or not a string.
            /// </summary>
            internal Uri GetUri(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }

                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }

                // For example, sessionId "abc" and Id "42" give
                // "/icws/abc/configuration/wrap-up-codes/42"; the body sent with it comes from the
                // separate request contract.
                var relativeUri = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/wrap-up-codes/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(relativeUri, GetQueryString());
            }

            /// <summary>
            /// Updates take no query options; the empty string is passed to CreateUri.
            /// </summary>
            private string GetQueryString()
            {
                return String.Empty;
            }

            /// <summary>
            /// The update request carries only the CSRF token and cookie headers, each added only
            /// when the session stores a string.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headerParams = new Dictionary<string, object>();

                var iceXsrfTokenSessionProperty = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (iceXsrfTokenSessionProperty != null)
                {
                    headerParams["PELMEDEX-ICWS-CSRF-Token"] = iceXsrfTokenSessionProperty;
                }

                var cookieSessionProperty = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieSessionProperty != null)
                {
                    headerParams["Cookie"] = cookieSessionProperty;
                }
                
                return headerParams;
            }
        }

        /// <summary>
        /// Collection of possible responses returned from this service call.
        /// </summary>
        public class UpdateWrapUpCodeResponses
        {
            /// <summary>
            /// Populated only when the update reply is 401.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Holds the parsed body of a 200 reply, using the same result contract type that
            /// creation returns on 201.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Fires on 200 only; a 201 or 204 from the update call is left to PerformDefault and
            /// the success handler.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.OK)
                    return;

                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.BadRequest)
                    return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Forbidden)
                    return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.NotFound)
                    return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.InternalServerError)
                    return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Unauthorized)
                    return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                    return;

                if (StatusCode != HttpStatusCode.Gone)
                    return;

                handler(Response410);
            }
            /// <summary>
            /// The same 200–299 test as the other responses classes. For example, 204 counts as
            /// success even though no typed handler covers it.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var statusNum = (int)statusCode;
                return statusNum >= 200 && statusNum < 300;
            }
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Runs for update statuses without a typed handler, such as 201, 204 or 409.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                    return;

                // Matches the UpdateWrapUpCode switch exactly. Adding a case there without adding
                // it here would make the default handler fire alongside the new typed one.
                if (StatusCode == HttpStatusCode.OK ||
                    StatusCode == HttpStatusCode.BadRequest ||
                    StatusCode == HttpStatusCode.Forbidden ||
                    StatusCode == HttpStatusCode.NotFound ||
                    StatusCode == HttpStatusCode.InternalServerError ||
                    StatusCode == HttpStatusCode.Unauthorized ||
                    StatusCode == HttpStatusCode.Gone)
                    return;

                handler(StatusCode);
            }

            /// <summary>
            /// The HTTP status code returned in the HTTP Response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
