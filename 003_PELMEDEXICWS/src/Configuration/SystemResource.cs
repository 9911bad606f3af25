using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration
{
    /// <summary>
    /// This module contains general system settings.
    /// </summary>
    public class SystemResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Initializes a new instance of the <see cref="SystemResource" /> class.
        /// </summary>
        /// <param name="webServiceUtility">The web service utility.</param>
        public SystemResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Returns metadata about the server.
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <returns>Task&lt;GetSystemResponses&gt;.</returns>
        /// <exception cref="System.ArgumentNullException">requestParameters</exception>
        public Task<GetSystemResponses> GetSystem(GetSystemRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // This local is written inside the continuation but is never read after being set, so
            // the switch relies only on the value written there.
            var statusCode = -1; // uninitialized
            // Only synchronous failures are caught here, such as a missing sessionId thrown by
            // GetUri. They are rethrown to the caller directly and do not fault the returned task.
            try
            {
                var responses = new GetSystemResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var callAsyncTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // ExecuteSynchronously together with TaskScheduler.Default runs the mapping on the
                // thread that completed the call, without capturing the caller's synchronization
                // context. CancellationToken.None means the continuation always runs, even when
                // the call faulted.
                return callAsyncTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the AggregateException makes the returned task fault, so
                        // callers see a transport failure as an exception and never as a status
                        // code. The fallback Exception is only used if a faulted task reports no
                        // exception.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, so its body and headers must
                    // be read into the responses object here, before returning. They cannot be
                    // read lazily later.
                    using (var response = t.Result)
                    {
                        // StatusCode is set before the switch, so callers can dispatch on it even
                        // when no typed body is parsed.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = SystemDataContract.CreateFromJson(responseBodyString);
                                        responses.Response200 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 400:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response400 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 403:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response403 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 404:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response404 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 500:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response500 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 401:
                                {
                                    // The header is captured before the body is read and before
                                    // the null-body check. This way WWW_Authenticate is set for
                                    // every 401 response, even one with no body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response401 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 410:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response410 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                        }

                        // This is reached both for status codes not listed above and for a listed
                        // code whose body came back null. In either case only StatusCode, and for
                        // 401 possibly WWW_Authenticate, is set, and the matching Response
                        // property stays null.
                        return responses; // there were no matches for statusCode, return blank result
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Sets the environment name and message that are contained in the <see cref="SystemDataContract"/> 
        /// specified in the request body. The environment name displays in the upper-left corner of the 
        /// CIC client and is sent to statistics. The environment message displays in the work area of some 
        /// CIC clients and includes a link to the web-based administration tool.
        /// <para>Site name has been deprecated, instead use Get/Set Installations.</para>
        /// <para>Title has been deprecated. Use Environment Name for its replacement</para>
        /// <para>CIC servers require version 2015 R1.</para>
        /// </summary>
        /// <param name="requestParameters">The request parameters.</param>
        /// <param name="request">The data contract to send with the request.</param>
        /// <returns>Task&lt;UpdateSystemResponses&gt;.</returns>
        /// <exception cref="System.ArgumentNullException">request</exception>
        /// <exception cref="System.ArgumentNullException">requestParameters</exception>
        public Task<UpdateSystemResponses> UpdateSystem(UpdateSystemRequestParameters requestParameters, SystemDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1; // uninitialized
            // Only synchronous failures are caught here, such as a missing sessionId thrown by
            // GetUri. They are rethrown to the caller directly and do not fault the returned task.
            try
            {
                var responses = new UpdateSystemResponses();
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized to JSON before the call starts. Changes made to the
                // request object after this method returns are therefore not sent.
                var callAsyncTask = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headers);
                // ExecuteSynchronously together with TaskScheduler.Default runs the mapping on the
                // thread that completed the call, without capturing the caller's synchronization
                // context. CancellationToken.None means the continuation always runs, even when
                // the call faulted.
                return callAsyncTask.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // Rethrowing the AggregateException makes the returned task fault, so
                        // callers see a transport failure as an exception and never as a status
                        // code. The fallback Exception is only used if a faulted task reports no
                        // exception.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // The response is disposed when this block exits, so its body and headers must
                    // be read into the responses object here, before returning. They cannot be
                    // read lazily later.
                    using (var response = t.Result)
                    {
                        // StatusCode is set before the switch, so callers can dispatch on it even
                        // when no typed body is parsed.
                        responses.StatusCode = response.StatusCode;
                        statusCode = (int)response.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = UpdateOperationResultDataContract.CreateFromJson(responseBodyString);
                                        responses.Response200 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 400:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response400 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 403:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response403 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 404:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response404 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 500:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response500 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 401:
                                {
                                    // The header is captured before the body is read and before
                                    // the null-body check. This way WWW_Authenticate is set for
                                    // every 401 response, even one with no body.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response401 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                            case 410:
                                {
                                    var responseBodyString = response.ReadResponseAsString();
                                    if (responseBodyString != null)
                                    {
                                        var responseBody = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseBodyString);
                                        responses.Response410 = responseBody;
                                        return responses;
                                    }

                                    break;
                                }
                        }

                        // This is reached both for status codes not listed above and for a listed
                        // code whose body came back null. In either case only StatusCode, and for
                        // 401 possibly WWW_Authenticate, is set, and the matching Response
                        // property stays null.
                        return responses; // there were no matches for statusCode, return blank result
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Parameters for the GetSystem operation
        /// </summary>
        public class GetSystemRequestParameters
        {
            /// <summary>
            /// Fields to include in the result.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Permission filter for actions available to the current user. If specified, result will include only operations where the user has at least one of these permissions. The names of future rights are unknown, but they will follow, the form "Domain.R_ENTITYACTION". Example: "ICWS.R_GET1" or "Telephony.R_CREATE", "Telephony.R_GET"
            /// </summary>
            public string RightsFilter { get; set; }

            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id must be a string session parameter. A missing value or one of
                // another type fails before any request is sent.
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var unformattedPath = "/icws/{0}/configuration/system";
                // The session id is escaped because it becomes a path segment. Reserved characters
                // such as '/' would otherwise change the route.
                var path = string.Format(CultureInfo.InvariantCulture, unformattedPath, Uri.EscapeDataString(_sessionId));
                var result = webServiceUtility.CreateUri(path, GetQueryString());
                return result;

            }

            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();

                {
                    string parameterValueAsString = Select;
                    if (parameterValueAsString != null)
                    {
                        // Values are escaped, so commas or spaces in a field list are sent
                        // percent-encoded instead of breaking the query.
                        queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(parameterValueAsString));
                    }
                }
                {
                    string parameterValueAsString = RightsFilter;
                    if (parameterValueAsString != null)
                    {
                        queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(parameterValueAsString));
                    }
                }

                // Each parameter is appended with a leading '&', so the first character is dropped
                // to make a valid query string. For example, Select "a" and RightsFilter "b" build
                // "&select=a&rightsFilter=b", which becomes "select=a&rightsFilter=b". When no
                // parameter is set, the builder stays empty and the result is an empty string
                // rather than a lone '&'.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }


            /// <summary>
            /// Each header is added only when its session parameter is a non-null string. A session
            /// without a CSRF token or cookie sends no such header, and no empty value is sent.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                var argCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (argCSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = argCSRFToken;
                }
                var argcookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (argcookie != null)
                {
                    headers["Cookie"] = argcookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Response object for the SystemResource.GetSystem operation.
        /// Callers should typically use one of the provided extension methods instead of retrieving responses via the properties.
        /// The implemented extension methods are:<para/>
        /// 	<see cref="PerformIfResponseIs200(System.Action{PELMEDEX.ICWS.Configuration.SystemDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs400(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs403(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs404(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs500(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs401(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs410(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformOnSuccessResponse(System.Action{System.Net.HttpStatusCode})" /><para/>
        /// 	<see cref="PerformOnFailureResponse(System.Action{System.Net.HttpStatusCode})" /><para/>
        /// 	<see cref="PerformDefault(System.Action{System.Net.HttpStatusCode})" /><para/>
        /// The strongly typed implementations for demultiplexing are:<para/>
        /// 	<see cref="SystemResource.GetSystem(PELMEDEX.ICWS.Configuration.SystemResource.GetSystemRequestParameters)" /><para/>
        /// </summary>
        public class GetSystemResponses
        {
            /// <summary>
            /// Get: WWW-Authenticate
            /// <para/>
            /// Lists the authentication schemes supported by the server. See RFC 2616: Section 14.47: WWW-Authenticate.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal SystemDataContract Response200 { get; set; }

            /// <summary>
            /// Success.
            /// </summary>
            public void PerformIfResponseIs200(Action<SystemDataContract> handler)
            {
                // A null handler is ignored, and no exception is thrown. The same holds for every
                // Perform method.
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // The handler can receive null when the server sent 200 with no body, because the
                // status matches even though nothing was parsed.
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// The request failed due to one of the parameters missing or having an invalid format or value.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// The user does not have permission to execute the method.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The server was not found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Internal error occurred with the request.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// The session token id is missing from the request.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// The session token id is invalid or expired.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// The range is half-open, so 200 through 299 count as success and 300 does not. A
            /// redirect therefore goes to PerformOnFailureResponse.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Perform the provided action if the response status code represents success; that is, when the status code is 2xx.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Perform the provided action if the response status code represents failure; that is, when the status code is outside of the 2xx range.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Perform an action that is not associated with any particular defined status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This set must list exactly the codes that have their own PerformIfResponseIs
                // method. A code added to the switch but not here would run both handlers.
                var ignoredCodes = new global::System.Collections.Generic.HashSet<HttpStatusCode>();
                ignoredCodes.Add(HttpStatusCode.OK);
                ignoredCodes.Add(HttpStatusCode.BadRequest);
                ignoredCodes.Add(HttpStatusCode.Forbidden);
                ignoredCodes.Add(HttpStatusCode.NotFound);
                ignoredCodes.Add(HttpStatusCode.InternalServerError);
                ignoredCodes.Add(HttpStatusCode.Unauthorized);
                ignoredCodes.Add(HttpStatusCode.Gone);
                if (ignoredCodes.Contains(StatusCode))
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the response status code.
            /// See the provide PerformIfResponseIsXXX methods to determine if a given status code was returned.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Parameters for the UpdateSystem operation
        /// </summary>
        public class UpdateSystemRequestParameters
        {
            internal global::System.Uri GetUri(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                // The session id must be a string session parameter. A missing value or one of
                // another type fails before any request is sent.
                var _sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (_sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var unformattedPath = "/icws/{0}/configuration/system";
                // The session id is escaped because it becomes a path segment. Reserved characters
                // such as '/' would otherwise change the route.
                var path = string.Format(CultureInfo.InvariantCulture, unformattedPath, Uri.EscapeDataString(_sessionId));
                var result = webServiceUtility.CreateUri(path, GetQueryString());
                return result;

            }

            private string GetQueryString()
            {
                var queryStringBuilder = new global::System.Text.StringBuilder();

                // Nothing is ever appended here, so this always returns an empty string. The same
                // trim rule as GetSystem is kept so that query parameters can be added later
                // without changing the return logic.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }


            /// <summary>
            /// Each header is added only when its session parameter is a non-null string. A session
            /// without a CSRF token or cookie sends no such header, and no empty value is sent.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(global::PELMEDEX.WebServices.Core.IWebServiceUtility webServiceUtility)
            {
                var headers = new global::System.Collections.Generic.Dictionary<string, object>();
                var argCSRFToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (argCSRFToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = argCSRFToken;
                }
                var argcookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (argcookie != null)
                {
                    headers["Cookie"] = argcookie;
                }

                return headers;
            }
        }

        /// <summary>
        /// Response object for the SystemResource.UpdateSystem operation.
        /// Callers should typically use one of the provided extension methods instead of retrieving responses via the properties.
        /// The implemented extension methods are:<para/>
        /// 	<see cref="PerformIfResponseIs200(System.Action{PELMEDEX.ICWS.Configuration.UpdateOperationResultDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs400(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs403(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs404(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs500(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs401(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformIfResponseIs410(System.Action{PELMEDEX.ICWS.Common.ErrorDataContract})" /><para/>
        /// 	<see cref="PerformOnSuccessResponse(System.Action{System.Net.HttpStatusCode})" /><para/>
        /// 	<see cref="PerformOnFailureResponse(System.Action{System.Net.HttpStatusCode})" /><para/>
        /// 	<see cref="PerformDefault(System.Action{System.Net.HttpStatusCode})" /><para/>
        /// The strongly typed implementations for demultiplexing are:<para/>
        /// 	<see cref="SystemResource.UpdateSystem(PELMEDEX.ICWS.Configuration.SystemResource.UpdateSystemRequestParameters, PELMEDEX.ICWS.Configuration.SystemDataContract)" /><para/>
        /// </summary>
        public class UpdateSystemResponses
        {
            /// <summary>
            /// Get: WWW-Authenticate
            /// <para/>
            /// Lists the authentication schemes supported by the server. See RFC 2616: Section 14.47: WWW-Authenticate.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Success.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // The handler can receive null when the server sent 200 with no body, because the
                // status matches even though nothing was parsed.
                handler(Response200);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// The request failed due to one of the parameters missing or having an invalid format or value.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// The user does not have permission to execute the method.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// The server was not found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Internal error occurred with the request.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// The session token id is missing from the request.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// The session token id is invalid or expired.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// The range is half-open, so 200 through 299 count as success and 300 does not. A
            /// redirect therefore goes to PerformOnFailureResponse.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int statusCodeValue = (int)statusCode;
                return statusCodeValue >= 200 && statusCodeValue < 300;
            }

            /// <summary>
            /// Perform the provided action if the response status code represents success; that is, when the status code is 2xx.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Perform the provided action if the response status code represents failure; that is, when the status code is outside of the 2xx range.
            /// </summary>
            /// <param name="handler"></param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Perform an action that is not associated with any particular defined status code.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This set must list exactly the codes that have their own PerformIfResponseIs
                // method. A code added to the switch but not here would run both handlers.
                var ignoredCodes = new global::System.Collections.Generic.HashSet<HttpStatusCode>();
                ignoredCodes.Add(HttpStatusCode.OK);
                ignoredCodes.Add(HttpStatusCode.BadRequest);
                ignoredCodes.Add(HttpStatusCode.Forbidden);
                ignoredCodes.Add(HttpStatusCode.NotFound);
                ignoredCodes.Add(HttpStatusCode.InternalServerError);
                ignoredCodes.Add(HttpStatusCode.Unauthorized);
                ignoredCodes.Add(HttpStatusCode.Gone);
                if (ignoredCodes.Contains(StatusCode))
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the response status code.
            /// See the provide PerformIfResponseIsXXX methods to determine if a given status code was returned.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
