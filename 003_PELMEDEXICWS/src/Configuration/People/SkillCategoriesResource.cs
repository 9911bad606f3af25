using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Provides methods to call operations on the SkillCategories resource.
    /// </summary>
    public class SkillCategoriesResource : IResource
    {
        readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new SkillCategoriesResource.
        /// </summary>
        /// <param name="webServiceUtility">Instance of IWebServiceUtility to use for making web service calls.</param>
        public SkillCategoriesResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #region GetSkillCategories (1.0)
        /// <summary>
        /// Gets all skill categories available. Can use query parameters to filter the results returned.
        /// </summary>
        /// <param name="requestParameters">Parameters as specified by the GetSkillCategoriesRequestParameters type.</param>
        /// <returns>Task with a result of GetSkillCategoriesResponses containing status code and response contents</returns>
        public Task<GetSkillCategoriesResponses> GetSkillCategories(GetSkillCategoriesRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            try
            {
                var responses = new GetSkillCategoriesResponses();

                // The URI and headers are built synchronously, before any task exists. A missing
                // sessionId therefore throws ArgumentException straight to the caller rather than
                // faulting the returned task.
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(url, @"GET", null, headerParameters);
                // With ExecuteSynchronously, the status mapping runs on the thread that completed
                // the call. CancellationToken.None means the mapping is never skipped because of
                // cancellation, and TaskScheduler.Default keeps it off any caller UI context.
                return task.ContinueWith(t =>
                {
                    // t.Exception is an AggregateException. Rethrowing it faults the continuation,
                    // and the caller sees it wrapped again. A cancelled call is not faulted, so it
                    // gets past this check, and t.Result below throws an AggregateException
                    // holding a TaskCanceledException.
                    if(t.IsFaulted) throw t.Exception ?? new Exception(@"Unable to execute web service call");

                    var webServiceResponse = t.Result;
                    // The response is disposed when this block ends. Every header and the body
                    // must be read inside it, and none of the code below may keep a reference to
                    // the response itself.
                    using(webServiceResponse)
                    {
                        // StatusCode is set before the switch, so it holds the real status on
                        // every path, including statuses that have no case and bodies that come
                        // back null.
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            case (int) HttpStatusCode.OK:
                            {
                                // Content-Range is read only for 200, which is the only status
                                // whose container exposes it. It is read before the body so that
                                // it is kept even when the body is null.
                                responses.Content_Range = webServiceResponse.GetHeader(@"Content-Range");
                                var data = webServiceResponse.ReadResponseAsString();
                                // A null body leaves Response200 unset and falls through to the
                                // final return. The caller then gets StatusCode 200 with a null
                                // typed result.
                                if(data != null)
                                {
                                    // Deserialization runs inside the continuation. A JSON parse
                                    // failure faults the returned task instead of producing a
                                    // response object.
                                    var result = SkillCategoriesDataContract.CreateFromJson(data);
                                    responses.Response200 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                // WWW-Authenticate is captured before the body, so a 401 with no
                                // body still carries the challenge header.
                                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
                        // Statuses without a case, and listed statuses whose body came back null,
                        // return here with only StatusCode and any headers already read.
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
        /// Parameters to be sent in a GetSkillCategories operation request.
        /// </summary>
        public class GetSkillCategoriesRequestParameters
        {

            /// <summary>
            /// Gets or sets the required/optional/ignored parameter Range.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            /// Limits the fields returned in the resulting data representations.
            /// </summary>
            public String Select { get; set; }

            /// <summary>
            /// Filters the resulting entity collection to those matching a specified scim filter query.
            /// </summary>
            public String Where { get; set; }

            /// <summary>
            /// Sorts the resulting entity collection by the specified attributes.
            /// </summary>
            public String OrderBy { get; set; }

            /// <summary>
            /// Filters the resultant data to that which the session has permission to access.
            /// </summary>
            public String RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // "as String" turns a stored value of any other type into null, so a non-string
                // sessionId is reported the same way as a missing one.
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as String;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                // The session id is escaped as a single data segment. A '/', '?' or '#' inside it
                // becomes %2F, %3F or %23, so it stays inside the {0} slot and cannot change the
                // path or start a query. Invariant culture keeps the formatting the same under any
                // thread culture.
                var uriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/skill-categories", Uri.EscapeDataString(sessionId));
                // The query string is passed without a leading '?'. Joining the path and query is
                // left to CreateUri.
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// The parameters are appended in a fixed order: select, where, orderBy, rightsFilter.
            /// A null property is left out entirely, while an empty string is sent as "name=" with
            /// no value.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                {
                    var p = Select;
                    // Values are escaped as data, so '&' or '=' inside a filter expression cannot
                    // split it into extra parameters. For example, "a&b" is sent as "a%26b".
                    if (p != null) queryString.AppendFormat(@"&select={0}", Uri.EscapeDataString(p));
                }

                {
                    var p = Where;
                    if (p != null) queryString.AppendFormat(@"&where={0}", Uri.EscapeDataString(p));
                }

                {
                    var p = OrderBy;
                    if (p != null) queryString.AppendFormat(@"&orderBy={0}", Uri.EscapeDataString(p));
                }

                {
                    var p = RightsFilter;
                    if (p != null) queryString.AppendFormat(@"&rightsFilter={0}", Uri.EscapeDataString(p));
                }

                // Each appended parameter starts with '&', so the first character is cut off. For
                // example, Select "name" and OrderBy "id" build "&select=name&orderBy=id", which
                // is returned as "select=name&orderBy=id". When no parameter is set, the builder
                // is empty and ToString(1, -1) would throw, so the empty check returns
                // string.Empty instead.
                return queryString.Length == 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
            }

            /// <summary>
            /// The headers are rebuilt from session state on every call, so a token or cookie that
            /// changes between calls is picked up without rebuilding the parameters.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<String, Object>();
                var csrfToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as String;
                // The CSRF token and cookie are added only when the session holds them as strings.
                // Otherwise the header is left out, and the request is still sent.
                if (csrfToken != null) headerParams[@"PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                var cookieString = webServiceUtility.GetSessionParameter(@"Cookie") as String;
                if (cookieString != null) headerParams[@"Cookie"] = cookieString;
                {
                    var p = Range;
                    // Range is stored as the RangeParameter object, not as text. Turning it into a
                    // header value is left to CallAsync.
                    if (p != null) headerParams[@"Range"] = p;
                }

                return headerParams;
            }
        }

        /// <summary>
        /// Container for all possible responses from the GetSkillCategories operation.
        /// </summary>
        public class GetSkillCategoriesResponses
        {

            #region HTTP response header fields
            /// <summary>
            /// Gets or sets the Content_Range.
            /// </summary>
            public String Content_Range { get; internal set; }
            /// <summary>
            /// Gets or sets the WWW_Authenticate.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            #endregion

            #region Typed responses
            /// <summary>
            /// Response200 is set only when a 200 response had a non-null body. Otherwise it stays
            /// null.
            /// </summary>
            internal SkillCategoriesDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (OK).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs200(Action<SkillCategoriesDataContract> handler)
            {
                // A null handler is ignored rather than rejected, so a caller can pass one
                // unconditionally.
                if (handler == null) return;
                // The check is on StatusCode alone, not on whether Response200 was filled. A 200
                // with no body calls the handler with null.
                if (StatusCode != HttpStatusCode.OK) return;

                // The handler runs on the caller's thread, after the task has completed. Any
                // exception it throws reaches the caller directly.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Bad Request).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Internal Server Error).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Unauthorized).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Gone).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }
            #endregion

            /// <summary>
            /// Success means 200 through 299 inclusive. For example, 204 is a success and 300 is a
            /// failure.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            #region Generic response handling
            /// <summary>
            /// Performs the specified action if the status code is in the range of successful status codes (2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This depends only on the status range, so it can fire alongside a matching
                // PerformIfResponseIs200 call.
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if the status code is not in the range of successful status codes (outside of 2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This covers every non-2xx status, including 4xx and 5xx statuses that have typed
                // handlers, so it can fire together with them.
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if no methods have been called with a typed response handler (PerformIfResponseIs###).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // The decision is made only from the status code. PerformDefault stays silent for
                // exactly the statuses the switch above maps and fires for every other one,
                // whatever handlers have or have not been called. This list must be kept in step
                // with the switch cases.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
        #endregion

        #region CreateSkillCategory (1.0)
        /// <summary>
        /// Creates a skill category.
        /// </summary>
        /// <param name="requestParameters">Parameters as specified by the CreateSkillCategoryRequestParameters type.</param>
        /// <param name="request">The required request body.</param>
        /// <returns>Task with a result of CreateSkillCategoryResponses containing status code and response contents</returns>
        public Task<CreateSkillCategoryResponses> CreateSkillCategory(CreateSkillCategoryRequestParameters requestParameters, SkillCategoryDataContract request)
        {
            // Both arguments are checked before any URI is built, so a null body is rejected
            // without contacting the server.
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            if (request == null) throw new ArgumentNullException("request");

            var statusCode = -1;
            try
            {
                var responses = new CreateSkillCategoryResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The request body is serialized synchronously here. A serialization failure
                // throws to the caller, not through the task.
                var task = _WebServiceUtility.CallAsync(url, @"POST", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted) throw t.Exception ?? new Exception(@"Unable to execute web service call");

                    var webServiceResponse = t.Result;
                    using(webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Only 201 counts as the typed success for create. A 200 or other 2xx
                            // has no case, so it returns with only StatusCode set, although
                            // PerformOnSuccessResponse still treats it as a success.
                            case (int) HttpStatusCode.Created:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    // The created response carries an
                                    // UpdateOperationResultDataContract, not the category itself,
                                    // so create and update share one result type.
                                    var result = UpdateOperationResultDataContract.CreateFromJson(data);
                                    responses.Response201 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Forbidden:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response403 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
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
        /// Parameters to be sent in a CreateSkillCategory operation request.
        /// </summary>
        public class CreateSkillCategoryRequestParameters
        {

            /// <summary>
            /// Create posts to the collection path with no id. Any id the new category gets comes
            /// back in the result body.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as String;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var uriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/skill-categories", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined, so the builder is never appended to and this always
            /// returns string.Empty. The shape is kept the same as in the other parameter classes.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                return queryString.Length == 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
            }

            /// <summary>
            /// There is no Range header here. Only the CSRF token and cookie are sent, when they
            /// are present.
            /// </summary>
            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<String, Object>();
                var csrfToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken != null) headerParams[@"PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                var cookieString = webServiceUtility.GetSessionParameter(@"Cookie") as String;
                if (cookieString != null) headerParams[@"Cookie"] = cookieString;
                return headerParams;
            }
        }

        /// <summary>
        /// Container for all possible responses from the CreateSkillCategory operation.
        /// </summary>
        public class CreateSkillCategoryResponses
        {

            #region HTTP response header fields
            /// <summary>
            /// Gets or sets the WWW_Authenticate.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            #endregion

            #region Typed responses
            /// <summary>
            /// Response201 stays null when a 201 arrives without a body.
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Created).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                // A 201 with no body still calls the handler, passing null.
                if (StatusCode != HttpStatusCode.Created) return;

                handler(Response201);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Bad Request).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Forbidden).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Internal Server Error).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Unauthorized).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Gone).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }
            #endregion

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            #region Generic response handling
            /// <summary>
            /// Performs the specified action if the status code is in the range of successful status codes (2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if the status code is not in the range of successful status codes (outside of 2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if no methods have been called with a typed response handler (PerformIfResponseIs###).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list names the same statuses as the CreateSkillCategory switch. A status
                // added there must also be added here, or PerformDefault will fire for it too.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
        #endregion

        #region GetSkillCategory (1.0)
        /// <summary>
        /// Gets a skill category.
        /// </summary>
        /// <param name="requestParameters">Parameters as specified by the GetSkillCategoryRequestParameters type.</param>
        /// <returns>Task with a result of GetSkillCategoryResponses containing status code and response contents</returns>
        public Task<GetSkillCategoryResponses> GetSkillCategory(GetSkillCategoryRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            try
            {
                var responses = new GetSkillCategoryResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(url, @"GET", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted) throw t.Exception ?? new Exception(@"Unable to execute web service call");

                    var webServiceResponse = t.Result;
                    using(webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // The single-item response deserializes into
                            // SkillCategoryDataContract, whereas the list call uses
                            // SkillCategoriesDataContract.
                            case (int) HttpStatusCode.OK:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = SkillCategoryDataContract.CreateFromJson(data);
                                    responses.Response200 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Forbidden:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response403 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.NotFound:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response404 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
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
        /// Parameters to be sent in a GetSkillCategory operation request.
        /// </summary>
        public class GetSkillCategoryRequestParameters
        {

            /// <summary>
            /// Gets or sets the required/optional/ignored parameter Id.
            /// </summary>
            public String Id { get; set; }

            /// <summary>
            /// Limits the fields returned in the resulting data representations.
            /// </summary>
            public String Select { get; set; }

            /// <summary>
            /// Filters the resultant data to that which the session has permission to access.
            /// </summary>
            public String RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as String;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                // The id is copied once, so the null check and the path use the same value even if
                // Id changes meanwhile. An empty id passes the check and builds a path that ends
                // in "/skill-categories/", which then addresses the collection.
                var id = Id;
                if (id == null) throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
                // Both segments are escaped on their own. An id containing '/' becomes %2F and
                // cannot reach a different resource path.
                var uriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/skill-categories/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                {
                    var p = Select;
                    // Only select and rightsFilter are sent for a single item. There is no where,
                    // orderBy or Range here.
                    if (p != null) queryString.AppendFormat(@"&select={0}", Uri.EscapeDataString(p));
                }

                {
                    var p = RightsFilter;
                    if (p != null) queryString.AppendFormat(@"&rightsFilter={0}", Uri.EscapeDataString(p));
                }

                return queryString.Length == 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
            }

            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<String, Object>();
                var csrfToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken != null) headerParams[@"PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                var cookieString = webServiceUtility.GetSessionParameter(@"Cookie") as String;
                if (cookieString != null) headerParams[@"Cookie"] = cookieString;
                return headerParams;
            }
        }

        /// <summary>
        /// Container for all possible responses from the GetSkillCategory operation.
        /// </summary>
        public class GetSkillCategoryResponses
        {

            #region HTTP response header fields
            /// <summary>
            /// Gets or sets the WWW_Authenticate.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            #endregion

            #region Typed responses
            /// <summary>
            /// Response200 stays null when a 200 arrives without a body.
            /// </summary>
            internal SkillCategoryDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (OK).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs200(Action<SkillCategoryDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;

                // The handler can receive null when the 200 response had no body.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Bad Request).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Forbidden).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Not Found).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Internal Server Error).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Unauthorized).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Gone).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }
            #endregion

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            #region Generic response handling
            /// <summary>
            /// Performs the specified action if the status code is in the range of successful status codes (2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if the status code is not in the range of successful status codes (outside of 2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if no methods have been called with a typed response handler (PerformIfResponseIs###).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This must match the GetSkillCategory switch cases exactly, including 403 and
                // 404, which the list operation does not map.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
        #endregion

        #region DeleteSkillCategory (1.0)
        /// <summary>
        /// Deletes a skill category.
        /// </summary>
        /// <param name="requestParameters">Parameters as specified by the DeleteSkillCategoryRequestParameters type.</param>
        /// <returns>Task with a result of DeleteSkillCategoryResponses containing status code and response contents</returns>
        public Task<DeleteSkillCategoryResponses> DeleteSkillCategory(DeleteSkillCategoryRequestParameters requestParameters)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            try
            {
                var responses = new DeleteSkillCategoryResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // DELETE sends no body. The only parameter is the id in the path.
                var task = _WebServiceUtility.CallAsync(url, @"DELETE", null, headerParameters);
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted) throw t.Exception ?? new Exception(@"Unable to execute web service call");

                    var webServiceResponse = t.Result;
                    using(webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        // There is no case for 204. A successful delete comes back with only
                        // StatusCode set, which is all PerformIfResponseIs204 reads.
                        switch (statusCode)
                        {
                            case (int) HttpStatusCode.Forbidden:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response403 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.NotFound:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response404 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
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
        /// Parameters to be sent in a DeleteSkillCategory operation request.
        /// </summary>
        public class DeleteSkillCategoryRequestParameters
        {

            /// <summary>
            /// Gets or sets the required/optional/ignored parameter Id.
            /// </summary>
            public String Id { get; set; }

            /// <summary>
            /// This uses the same escaping and null-id rule as GetSkillCategory. An empty id
            /// targets "/skill-categories/".
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as String;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var id = Id;
                if (id == null) throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
                var uriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/skill-categories/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined for delete, so this is always string.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                return queryString.Length == 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
            }

            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<String, Object>();
                var csrfToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken != null) headerParams[@"PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                var cookieString = webServiceUtility.GetSessionParameter(@"Cookie") as String;
                if (cookieString != null) headerParams[@"Cookie"] = cookieString;
                return headerParams;
            }
        }

        /// <summary>
        /// Container for all possible responses from the DeleteSkillCategory operation.
        /// </summary>
        public class DeleteSkillCategoryResponses
        {

            #region HTTP response header fields
            /// <summary>
            /// Gets or sets the WWW_Authenticate.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            #endregion

            #region Typed responses
            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (No Content).
            /// </summary>
            /// <param name="handler">Handler to be called</param>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) return;
                // The handler takes no arguments because a 204 carries no content to hand over. It
                // fires whenever the status is 204.
                if (StatusCode != HttpStatusCode.NoContent) return;

                handler();
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Forbidden).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Not Found).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Internal Server Error).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Bad Request).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Unauthorized).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Gone).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }
            #endregion

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            #region Generic response handling
            /// <summary>
            /// Performs the specified action if the status code is in the range of successful status codes (2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if the status code is not in the range of successful status codes (outside of 2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if no methods have been called with a typed response handler (PerformIfResponseIs###).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // NoContent is on this list even though the switch has no case for it, because
                // PerformIfResponseIs204 covers that status.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
        #endregion

        #region UpdateSkillCategory (1.0)
        /// <summary>
        /// Updates a skill category.
        /// </summary>
        /// <param name="requestParameters">Parameters as specified by the UpdateSkillCategoryRequestParameters type.</param>
        /// <param name="request">The required request body.</param>
        /// <returns>Task with a result of UpdateSkillCategoryResponses containing status code and response contents</returns>
        public Task<UpdateSkillCategoryResponses> UpdateSkillCategory(UpdateSkillCategoryRequestParameters requestParameters, SkillCategoryDataContract request)
        {
            if (requestParameters == null) throw new ArgumentNullException("requestParameters");

            // The body is required for update, just as for create. It is checked before the id, so
            // a null body is reported first even when Id is also null.
            if (request == null) throw new ArgumentNullException("request");

            var statusCode = -1;
            try
            {
                var responses = new UpdateSkillCategoryResponses();

                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // PUT sends the whole serialized category to the id's path. What the server does
                // with fields left at their defaults is decided by the server.
                var task = _WebServiceUtility.CallAsync(url, @"PUT", request.SerializeToJson(), headerParameters);
                return task.ContinueWith(t =>
                {
                    if(t.IsFaulted) throw t.Exception ?? new Exception(@"Unable to execute web service call");

                    var webServiceResponse = t.Result;
                    using(webServiceResponse)
                    {
                        responses.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                            // Update succeeds with 200, not 201. Its result uses the same
                            // UpdateOperationResultDataContract as create.
                            case (int) HttpStatusCode.OK:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = UpdateOperationResultDataContract.CreateFromJson(data);
                                    responses.Response200 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.BadRequest:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response400 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Forbidden:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response403 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.NotFound:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response404 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.InternalServerError:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response500 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Unauthorized:
                            {
                                responses.WWW_Authenticate = webServiceResponse.GetHeader(@"WWW-Authenticate");
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response401 = result;
                                    return responses;
                                }
                                break;
                            }
                            case (int) HttpStatusCode.Gone:
                            {
                                var data = webServiceResponse.ReadResponseAsString();
                                if(data != null)
                                {
                                    var result = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(data);
                                    responses.Response410 = result;
                                    return responses;
                                }
                                break;
                            }
                        }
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
        /// Parameters to be sent in a UpdateSkillCategory operation request.
        /// </summary>
        public class UpdateSkillCategoryRequestParameters
        {

            /// <summary>
            /// Gets or sets the required/optional/ignored parameter Id.
            /// </summary>
            public String Id { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter(@"sessionId") as String;
                if (sessionId == null) throw new ArgumentException(@"Value for required parameter 'sessionId' was missing or of the wrong type.", @"sessionId");
                var id = Id;
                // A null Id throws here, before the body is sent. An empty Id passes and targets
                // the collection path.
                if (id == null) throw new ArgumentException(@"Value for required parameter 'id' was missing or of the wrong type.", @"id");
                var uriPath = string.Format(CultureInfo.InvariantCulture, @"/icws/{0}/configuration/skill-categories/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            /// <summary>
            /// No query parameters are defined for update, so this is always string.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                return queryString.Length == 0 ? string.Empty : queryString.ToString(1, queryString.Length - 1);
            }

            internal IDictionary<String, Object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParams = new Dictionary<String, Object>();
                var csrfToken = webServiceUtility.GetSessionParameter(@"PELMEDEX-ICWS-CSRF-Token") as String;
                if (csrfToken != null) headerParams[@"PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                var cookieString = webServiceUtility.GetSessionParameter(@"Cookie") as String;
                if (cookieString != null) headerParams[@"Cookie"] = cookieString;
                return headerParams;
            }
        }

        /// <summary>
        /// Container for all possible responses from the UpdateSkillCategory operation.
        /// </summary>
        public class UpdateSkillCategoryResponses
        {

            #region HTTP response header fields
            /// <summary>
            /// Gets or sets the WWW_Authenticate.
            /// </summary>
            public String WWW_Authenticate { get; internal set; }
            #endregion

            #region Typed responses
            /// <summary>
            /// Response200 stays null when a 200 arrives without a body.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (OK).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;

                // The handler can receive null when the 200 response had no body.
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Bad Request).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Forbidden).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Not Found).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Internal Server Error).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Unauthorized).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Performs the specified action if the response was the type specified by the method name (Gone).
            /// </summary>
            /// <param name="handler">Handler to be called with the typed response</param>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }
            #endregion

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int code = (int)statusCode;
                return (code >= 200 && code < 300);
            }

            #region Generic response handling
            /// <summary>
            /// Performs the specified action if the status code is in the range of successful status codes (2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if the status code is not in the range of successful status codes (outside of 2XX).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) handler(StatusCode);
            }

            /// <summary>
            /// Performs the specified action if no methods have been called with a typed response handler (PerformIfResponseIs###).
            /// </summary>
            /// <param name="handler">Handler to be called with the status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list matches the UpdateSkillCategory switch. Other 2xx statuses, such as
                // 204, reach the default handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
            #endregion
        }
        #endregion

    }
}
