using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Globalization;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Activations
{
    /// <summary>
    /// Groups three calls on a user's activations. Each call has its own request-parameter type,
    /// which builds the path, query and headers, and its own response type, which routes the status
    /// code to typed handlers.
    /// </summary>
    public class UsersResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        #region Constructor

        public UsersResource(IWebServiceUtility webServiceUtility)
        {
            // All calls take the session id, token and cookie from this utility when the request
            // is built, not when the resource is constructed.
            _WebServiceUtility = webServiceUtility;
        }
        #endregion Constructor
        #region Get Multiple User Activations

        /// <summary>
        /// Execute 'GetMultipleUserActivations' ICWS REST API endpoint
        /// </summary>
        /// <param name="requestParameters"><see cref="GetMultipleUserActivationsRequestParameters"/> to use in the request</param>
        /// <returns><see cref="GetMultipleUserActivationsResponses"/> encapsulating a handful of possible response data types</returns>
        public Task<GetMultipleUserActivationsResponses> GetMultipleUserActivations(GetMultipleUserActivationsRequestParameters requestParameters)
        {
            // Argument and session checks throw synchronously to the caller. They are not reported
            // through the returned task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new GetMultipleUserActivationsResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);

                // ExecuteSynchronously runs the parsing on the thread that completed the call.
                // TaskScheduler.Default keeps it off any captured UI or request context.
                // CancellationToken.None means the parsing step itself is never skipped by
                // cancellation.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call rethrows its AggregateException inside the continuation,
                        // so the returned task faults with that exception nested inside another
                        // AggregateException. Callers must unwrap twice to reach the transport
                        // error.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // If the call task was cancelled rather than faulted, IsFaulted is false and
                    // reading Result throws here, which faults the returned task. The response is
                    // disposed when this block ends, so the body must be read and parsed inside
                    // it.
                    using (var response = t.Result)
                    {
                        // StatusCode is set before the switch, so every return path carries it.
                        // This includes codes with no case and bodies that read as null.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var modelJson = response.ReadResponseAsString();
                                // When the body reads as null, the case breaks to the final
                                // return. The response then carries only StatusCode, and
                                // Response200 stays null, so the 200 handler receives null.
                                if (modelJson != null)
                                {
                                    var model = UserActivationSetsDataContract.CreateFromJson(modelJson);

                                    responses.Response200 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response400 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                    // The authentication challenge header is read before the body,
                                    // so it is kept even when the body is null and the case falls
                                    // through to the final return.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response401 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response410 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response500 = model;
                                    return responses;
                                }
                                break;
                            }
                        }

                        // Reached for any code without a case, or when a handled code had no body.
                        // Only StatusCode, and for 401 the challenge header, are set.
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
        /// The select and filter values are optional. Only the session id, taken from the utility,
        /// is required to build the list path.
        /// </summary>
        public class GetMultipleUserActivationsRequestParameters
        {
            /// <summary>
            /// Response data fields to return
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Expression for filtering the data of the response
            /// </summary>
            public string Filter { get; set; }

            #region Request helpers

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.",  "sessionId");
                }
                // The session id is escaped as one path segment, so a "/" in it becomes "%2F" and
                // cannot add a path level. A session value that is not a string counts as missing,
                // because "as string" yields null for it.
                string requestPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/activations/users", Uri.EscapeDataString(sessionIdValue));
                return webServiceUtility.CreateUri(requestPath, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                
                var selectValue = Select;

                if (selectValue != null)
                {
                    // Select and Filter are both escaped, so spaces, "&" or "=" inside an
                    // expression cannot split or add query parameters. For example, "a b" is sent
                    // as "a%20b".
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(selectValue));
                }
                var filterValue = Filter;

                if (filterValue != null)
                {
                    queryStringBuilder.AppendFormat("&filter={0}", Uri.EscapeDataString(filterValue));
                }

                // Each parameter was appended with a leading "&", so the first character is
                // dropped. For example, Select "a" and Filter "b" build "&select=a&filter=b",
                // which is returned as "select=a&filter=b". With neither parameter set, the result
                // is an empty string, not a lone "&".
                return queryStringBuilder.Length > 0
                    ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                    : string.Empty;
            }
            #endregion // Request helpers

            #region Header helpers

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The token and the cookie are each added only when the session holds a string
                // value. A missing value omits that header instead of sending an empty one.
                var icwsCsrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenValue != null)
                {
                    // The header name used here matches the session parameter key it was read
                    // from.
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParameters["Cookie"] = cookieValue;
                }

                return headerParameters;
            }
            #endregion // Header helpers
        } // end GetMultipleUserActivationsRequestParameters public class

        /// <summary>
        /// Possible responses for the request, e.g. data, status code, etc.
        /// </summary>
        public class GetMultipleUserActivationsResponses
        {
            /// <summary>
            /// Response header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Response data for HTTP status code 200, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal UserActivationSetsDataContract Response200 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 200
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
            public void PerformIfResponseIs200(Action<UserActivationSetsDataContract> handler)
            {
                // A null handler is ignored rather than throwing, so callers can chain every
                // Perform method without checks.
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // The model may be null if the 200 reply had no body, so the handler must accept
                // null.
                handler.Invoke(Response200);
            }

            /// <summary>
            /// Response data for HTTP status code 400, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 400
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

                // A null error model is passed through when the 400 reply had no body.
                handler.Invoke(Response400);
            }

            /// <summary>
            /// Response data for HTTP status code 401, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 401
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

                // The challenge header is kept separately in WWW_Authenticate, and this handler
                // receives only the parsed body.
                handler.Invoke(Response401);
            }

            /// <summary>
            /// Response data for HTTP status code 410, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 410
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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
            /// Response data for HTTP status code 500, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 500
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

            #region Status code helpers

            /// <summary>
            /// Any code from 200 to 299 counts as success. For example, 204 counts as success even
            /// though it has no typed handler.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var responseCode = (int)statusCode;

                return responseCode >= 200 && responseCode < 300;
            }

            /// <summary>
            /// Perform user-provided action if the response is a success status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This range test is independent of the typed handlers. A 200 reply runs both this
                // handler and PerformIfResponseIs200.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }


            /// <summary>
            /// Perform user-provided action if the response is not a success status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Every code outside 200 to 299 counts as failure, including mapped errors such as
                // 400 and unmapped ones such as 302. A failure response can therefore run both
                // this handler and a typed one.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform user-provided action if the response is an unexpected status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list must match the status codes handled by the call's switch. A code added
                // to the switch but not here would run both its typed handler and this default
                // handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                // Receives only the code. No body is parsed for unmapped statuses.
                handler(StatusCode);
            }

            /// <summary>
            /// Response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            #endregion // Status code helpers
        }  // end GetMultipleUserActivationsResponses public class

        #endregion // Get Multiple User Activations

        #region Get User Activations

        /// <summary>
        /// Execute 'GetUserActivations' ICWS REST API endpoint
        /// </summary>
        /// <param name="requestParameters"><see cref="GetUserActivationsRequestParameters"/> to use in the request</param>
        /// <returns><see cref="GetUserActivationsResponses"/> encapsulating a handful of possible response data types</returns>
        public Task<GetUserActivationsResponses> GetUserActivations(GetUserActivationsRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;

            try
            {
                var responses = new GetUserActivationsResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var task = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);

                // Reads one user's activations. Compared with the list call, it also maps 403 and
                // 404, and the 200 body parses as a single set rather than as sets.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = UserActivationSetDataContract.CreateFromJson(modelJson);

                                    responses.Response200 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response403 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 404:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response404 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response400 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                    // The challenge header is captured before the body so a 401
                                    // without a body still exposes it.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response401 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response410 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response500 = model;
                                    return responses;
                                }
                                break;
                            }
                        }

                        // Codes without a case return with only StatusCode set. PerformDefault is
                        // the hook that reacts to them.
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
        /// UserId is required and becomes a path segment. Filter is the only optional query value.
        /// </summary>
        public class GetUserActivationsRequestParameters
        {
            /// <summary>
            /// Unique identifier for user
            /// </summary>
            public string UserId { get; set; }

            /// <summary>
            /// Expression for filtering the data of the response
            /// </summary>
            public string Filter { get; set; }

            #region Request helpers

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.",  "sessionId");
                }
                var userIdValue = UserId;

                if (userIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'userId' was missing or of the wrong type.",  "userId");
                }
                // Both the session id and the user id are escaped as single path segments. A user
                // id of "a/b" is sent as "a%2Fb" and stays one segment. An empty user id passes
                // the null check and yields a path ending in "/users/".
                string requestPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/activations/users/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(userIdValue));
                return webServiceUtility.CreateUri(requestPath, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                
                var filterValue = Filter;

                if (filterValue != null)
                {
                    queryStringBuilder.AppendFormat("&filter={0}", Uri.EscapeDataString(filterValue));
                }

                // Same trim as the other request types. Filter "x" builds "&filter=x" and returns
                // "filter=x". With no filter, it returns an empty string.
                return queryStringBuilder.Length > 0
                    ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                    : string.Empty;
            }
            #endregion // Request helpers

            #region Header helpers

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // A session value that is missing or not a string is left out of the headers, not
                // sent as empty.
                var icwsCsrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParameters["Cookie"] = cookieValue;
                }

                return headerParameters;
            }
            #endregion // Header helpers
        } // end GetUserActivationsRequestParameters public class

        /// <summary>
        /// Possible responses for the request, e.g. data, status code, etc.
        /// </summary>
        public class GetUserActivationsResponses
        {
            /// <summary>
            /// Response header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Response data for HTTP status code 200, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal UserActivationSetDataContract Response200 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 200
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
            public void PerformIfResponseIs200(Action<UserActivationSetDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // A 200 reply whose body was null passes a null set to the handler.
                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                handler.Invoke(Response200);
            }

            /// <summary>
            /// Response data for HTTP status code 403, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 403
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

                // The model is null when the 403 reply had no body.
                handler.Invoke(Response403);
            }

            /// <summary>
            /// Response data for HTTP status code 404, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 404
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

                // The model is null when the 404 reply had no body.
                handler.Invoke(Response404);
            }

            /// <summary>
            /// Response data for HTTP status code 400, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 400
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

            /// <summary>
            /// Response data for HTTP status code 401, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 401
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

                // The challenge header is available through WWW_Authenticate. This handler
                // receives only the parsed body.
                handler.Invoke(Response401);
            }

            /// <summary>
            /// Response data for HTTP status code 410, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 410
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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
            /// Response data for HTTP status code 500, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 500
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

            #region Status code helpers

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var responseCode = (int)statusCode;

                // The range 200 to 299 is inclusive of 200 and exclusive of 300.
                return responseCode >= 200 && responseCode < 300;
            }

            /// <summary>
            /// Perform user-provided action if the response is a success status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Perform user-provided action if the response is not a success status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Mapped error codes also reach this handler. It is not limited to unexpected
                // ones.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform user-provided action if the response is an unexpected status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list matches the seven cases of the single-user read switch, including 403
                // and 404.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            #endregion // Status code helpers
        }  // end GetUserActivationsResponses public class

        #endregion // Get User Activations

        #region Set User Activations

        /// <summary>
        /// Execute 'SetUserActivations' ICWS REST API endpoint
        /// </summary>
        /// <param name="requestParameters"><see cref="SetUserActivationsRequestParameters"/> to use in the request</param>
        /// <returns><see cref="SetUserActivationsResponses"/> encapsulating a handful of possible response data types</returns>
        public Task<SetUserActivationsResponses> SetUserActivations(SetUserActivationsRequestParameters requestParameters, UserActivationDeltaDataContract request)
        {
            // The body is required here. A null delta throws before any session lookup or network
            // call.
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
                var responses = new SetUserActivationsResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The delta is serialized before the call starts, so later changes to the request
                // object do not affect what is sent.
                var task = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), headerParameters);

                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // As in the other calls, transport faults surface as a nested
                        // AggregateException on the returned task.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    using (var response = t.Result)
                    {
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = UserActivationSetDataContract.CreateFromJson(modelJson);

                                    responses.Response200 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 400:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response400 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 403:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response403 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 401:
                            {
                                    // The challenge header is read before the body so a bodiless
                                    // 401 still carries it.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response401 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 410:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response410 = model;
                                    return responses;
                                }
                                break;
                            }
                            case 500:
                            {
                                var modelJson = response.ReadResponseAsString();
                                if (modelJson != null)
                                {
                                    var model = ErrorDataContract.CreateFromJson(modelJson);

                                    responses.Response500 = model;
                                    return responses;
                                }
                                break;
                            }
                        }

                        // Unmapped codes, including 404 for this call, return with only StatusCode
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
        /// Only UserId is taken from this object. The body travels as a separate argument to the
        /// call.
        /// </summary>
        public class SetUserActivationsRequestParameters
        {
            /// <summary>
            /// Unique identifier for user
            /// </summary>
            public string UserId { get; set; }

            #region Request helpers

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.",  "sessionId");
                }
                var userIdValue = UserId;

                if (userIdValue == null)
                {
                    throw new ArgumentException("Value for required parameter 'userId' was missing or of the wrong type.",  "userId");
                }
                // The path is built in the same way as for reading one user's activations. The
                // method differs only in the PUT verb and the request body.
                string requestPath = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/activations/users/{1}", Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(userIdValue));
                return webServiceUtility.CreateUri(requestPath, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();
                
                // No query parameters are appended for this request, so the builder stays empty
                // and an empty string is always returned.
                return queryStringBuilder.Length > 0
                    ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1)
                    : string.Empty;
            }
            #endregion // Request helpers

            #region Header helpers

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The same token and cookie rule applies to the PUT call, which sends both
                // whenever the session holds them.
                var icwsCsrfTokenValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwsCsrfTokenValue != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = icwsCsrfTokenValue;
                }
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                {
                    headerParameters["Cookie"] = cookieValue;
                }

                return headerParameters;
            }
            #endregion // Header helpers
        } // end SetUserActivationsRequestParameters public class

        /// <summary>
        /// Possible responses for the request, e.g. data, status code, etc.
        /// </summary>
        public class SetUserActivationsResponses
        {
            /// <summary>
            /// Response header
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// Response data for HTTP status code 200, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal UserActivationSetDataContract Response200 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 200
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
            public void PerformIfResponseIs200(Action<UserActivationSetDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // A 200 reply to the PUT whose body was null passes null to the handler.
                handler.Invoke(Response200);
            }

            /// <summary>
            /// Response data for HTTP status code 400, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 400
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

            /// <summary>
            /// Response data for HTTP status code 403, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 403
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

                // The model is null when the 403 reply had no body.
                handler.Invoke(Response403);
            }

            /// <summary>
            /// Response data for HTTP status code 401, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 401
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

            /// <summary>
            /// Response data for HTTP status code 410, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 410
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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
            /// Response data for HTTP status code 500, <b>DO NOT USE -- outside of codegen, this will be null</b>
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Perform user-provided action if the response is status code 500
            /// </summary>
            /// <param name="handler">User provided action that accepts the response object</param>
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

            #region Status code helpers

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var responseCode = (int)statusCode;

                // The success range is 200 to 299, as in the other response types.
                return responseCode >= 200 && responseCode < 300;
            }

            /// <summary>
            /// Perform user-provided action if the response is a success status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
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
            /// Perform user-provided action if the response is not a success status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any non-2xx code reaches this handler, including the typed error codes.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Perform user-provided action if the response is an unexpected status code
            /// </summary>
            /// <param name="handler">User provided action that accepts the response status code</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list matches the PUT switch, which has no 404 case. A 404 reply therefore
                // reaches this default handler and not a typed one.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone || StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Response status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            #endregion // Status code helpers
        }  // end SetUserActivationsResponses public class
        #endregion // Set User Activations
    }
}
