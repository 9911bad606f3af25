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
    /// Wraps the problem-reporter configuration endpoint. Each call resolves the session id and
    /// headers from the shared utility at call time, so one instance follows the session's current
    /// values.
    /// </summary>
    public class ProblemReporterResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        public ProblemReporterResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Gets the configuration for the Problem Reporter.
        /// </summary>
        public Task<GetProblemReporterResponses> GetProblemReporter(GetProblemReporterRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var responses = new GetProblemReporterResponses();
                // The URI and headers are built synchronously, so a missing session id throws from
                // this method instead of faulting the task.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var response = _WebServiceUtility.CallAsync(uri, "GET", null, headerParameters);

                // This continuation always runs, since no token can cancel it. It runs
                // synchronously on the default scheduler, so it does not post back to the caller's
                // synchronization context. Anything thrown here faults the returned task instead
                // of reaching the caller directly.
                return response.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // The call's AggregateException is rethrown, so the returned task
                            // faults with it wrapped again. A canceled call is not caught by this
                            // check, and reading t.Result below then throws instead.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block exits, so its body has to be
                        // read and deserialized inside it.
                        using (var webServiceResponse = t.Result)
                        {
                            // The status is recorded before the switch, so an unlisted status
                            // still reaches the caller through StatusCode and PerformDefault.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;

                            switch (statusCode)
                            {
                                case 200:
                                    {
                                        var response200 =  webServiceResponse.ReadResponseAsString();
                                        // A null body falls through to the break, so the result
                                        // still carries StatusCode 200 but Response200 stays null.
                                        if (response200 != null)
                                        {
                                            var deserializedResponse200 = ProblemReporterDataContract.CreateFromJson(response200);
                                            responses.Response200 = deserializedResponse200;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 400:
                                    {
                                        var response400 =  webServiceResponse.ReadResponseAsString();
                                        if (response400 != null)
                                        {
                                            var deserializedResponse400 = ErrorDataContract.CreateFromJson(response400);
                                            responses.Response400 = deserializedResponse400;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 403:
                                    {
                                        var response403 =  webServiceResponse.ReadResponseAsString();
                                        if (response403 != null)
                                        {
                                            var deserializedResponse403 = ErrorDataContract.CreateFromJson(response403);
                                            responses.Response403 = deserializedResponse403;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 404:
                                    {
                                        var response404 =  webServiceResponse.ReadResponseAsString();
                                        if (response404 != null)
                                        {
                                            var deserializedResponse404 = ErrorDataContract.CreateFromJson(response404);
                                            responses.Response404 = deserializedResponse404;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 500:
                                    {
                                        var response500 =  webServiceResponse.ReadResponseAsString();
                                        if (response500 != null)
                                        {
                                            var deserializedResponse500 = ErrorDataContract.CreateFromJson(response500);
                                            responses.Response500 = deserializedResponse500;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 401:
                                    // The header is read before the body, so it is kept even when
                                    // the body is null.
                                    responses.WWW_Authenticate =  webServiceResponse.GetHeader("WWW-Authenticate");
                                    {
                                        var response401 =  webServiceResponse.ReadResponseAsString();
                                        if (response401 != null)
                                        {
                                            var deserializedResponse401 = ErrorDataContract.CreateFromJson(response401);
                                            responses.Response401 = deserializedResponse401;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 410:
                                    {
                                        var response410 =  webServiceResponse.ReadResponseAsString();
                                        if (response410 != null)
                                        {
                                            var deserializedResponse410 = ErrorDataContract.CreateFromJson(response410);
                                            responses.Response410 = deserializedResponse410;
                                            return responses;
                                        }
                                    }
                                    break;
                            }

                            // Reached for unlisted statuses and for listed ones whose body was
                            // null. No typed body is set in either case.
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
        /// Gets the configuration for the Problem Reporter.
        /// </summary>
        public class GetProblemReporterRequestParameters
        {
            /// <summary>
            /// Selects the set of object properties that should be included in the response.
            /// </summary>
            public string Select
            {
                get;
                set;
            }

            /// <summary>
            /// Get the problem reporter configuration for the Rights specified in the rightsFilter.
            /// </summary>
            public string RightsFilter
            {
                get;
                set;
            }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_ServiceParameterRaw = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId_ServiceParameter = sessionId_ServiceParameterRaw as String;
                if (sessionId_ServiceParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Required. A missing value, or one that is not a string, throws before any
                // request is sent, so the caller gets the exception directly rather than through
                // the returned task. The value is escaped so characters such as '/' or '?' cannot
                // change the path.
                var uriFragment = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/problem-reporter", Uri.EscapeDataString(sessionId_ServiceParameter));

                return webServiceUtility.CreateUri(uriFragment, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryStringBuilder = new StringBuilder();

                var @select = Select;
                // Only null leaves the parameter out. An empty string is still sent, as "select=".
                if (@select != null)
                {
                    queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(@select));
                }

                var rightsFilter = RightsFilter;
                // Only null leaves the parameter out. An empty string is still sent, as
                // "rightsFilter=".
                if (rightsFilter != null)
                {
                    queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // Every pair is appended with a leading '&', and the first character is then
                // dropped, so no separator is left at the front. For example, Select "a,b" and
                // RightsFilter "x" build "&select=a%2Cb&rightsFilter=x", which becomes
                // "select=a%2Cb&rightsFilter=x". When both are null the result is empty.
                return queryStringBuilder.Length > 0 ? queryStringBuilder.ToString(1, queryStringBuilder.Length - 1) : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The header is added only when the session value is a string. Otherwise it is
                // left off, and no error is raised.
                var iNINICWSCSRFTokenRaw = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                var iNINICWSCSRFToken = iNINICWSCSRFTokenRaw as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }

                // This follows the same rule as the CSRF token: it is sent only when the value is
                // present as a string.
                var cookieRaw = webServiceUtility.GetSessionParameter("Cookie");
                var cookie = cookieRaw as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Gets the configuration for the Problem Reporter.
        /// </summary>
        public class GetProblemReporterResponses
        {
            /// <summary>
            /// When a 401 status code is returned, the response will also have this header containing additional
            /// details.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            /// A successful response
            /// </summary>
            internal ProblemReporterDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 200 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 200 response. The parameter is the
            /// strongly typed deserialized response body.</param>
            public void PerformIfResponseIs200(Action<ProblemReporterDataContract> handler)
            {
                // A null handler is ignored. The handler runs only for status 200, and it may
                // receive null when the response had no body.
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // This may be null if the 200 response had no body.
                handler(Response200);
            }

            /// <summary>
            /// The request was malformed
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 400 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 400 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

            /// <summary>
            /// The session is not authorized to perform the requested operation
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 403 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 403 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

            /// <summary>
            /// The requested resource was not found on the server
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 404 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 404 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

                handler(Response404);
            }

            /// <summary>
            /// The server encountered an unexpected condition
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 500 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 500 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

            /// <summary>
            /// The session is not authenticated
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 401 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 401 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

                // WWW_Authenticate is filled for this status even when this body is null.
                handler(Response401);
            }

            /// <summary>
            /// The resource requested is not available
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 410 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 410 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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
            /// This counts any status from 200 through 299 as success. For example, 204 counts as
            /// success here, and it also reaches PerformDefault because it is not in the known
            /// list.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;

                return (numericStatusCode >= 200 && numericStatusCode <= 299);
            }

            /// <summary>
            /// Performs logic if the status code for the response was a success status code.
            /// </summary>
            /// <param name="handler">The logic to perform if the response has a success status code. The parameter
            /// is the status code of the response.</param>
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
            /// Performs logic if the status code for the response was a failure status code.
            /// </summary>
            /// <param name="handler">The logic to perform if the response has a failure status code. The parameter
            /// is the status code of the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any status outside 200 through 299 counts as failure, including an unset
                // StatusCode, which is 0.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs logic if the response is not one of the known responses.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is not one of the known responses. The
            /// parameter is the status code of the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list has to match the cases handled when the response is read. A status
                // added there but not here would reach both its typed handler and this one.
                if ( StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.NotFound && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The status code of the response.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Updates the Problem Reporter configuration.
        /// </summary>
        public Task<UpdateProblemReporterResponses> UpdateProblemReporter(UpdateProblemReporterRequestParameters requestParameters, ProblemReporterDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // The request body is required for this call, unlike the GET call.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;
            try
            {
                var responses = new UpdateProblemReporterResponses();
                // The URI and headers are built synchronously, so a missing session id throws from
                // this method instead of faulting the task.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // The body is serialized before the call starts, so later changes to the request
                // object are not sent.
                var response = _WebServiceUtility.CallAsync(uri, "PUT", request.SerializeToJson(), headerParameters);

                // This continuation always runs, since no token can cancel it. It runs
                // synchronously on the default scheduler, so it does not post back to the caller's
                // synchronization context. Anything thrown here faults the returned task instead
                // of reaching the caller directly.
                return response.ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            // The call's AggregateException is rethrown, so the returned task
                            // faults with it wrapped again. A canceled call is not caught by this
                            // check, and reading t.Result below then throws instead.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block exits, so its body has to be
                        // read and deserialized inside it.
                        using (var webServiceResponse = t.Result)
                        {
                            // The status is recorded before the switch, so an unlisted status
                            // still reaches the caller through StatusCode and PerformDefault.
                            responses.StatusCode = webServiceResponse.StatusCode;
                            statusCode = (int)webServiceResponse.StatusCode;

                            switch (statusCode)
                            {
                                case 200:
                                    {
                                        var response200 =  webServiceResponse.ReadResponseAsString();
                                        // A null body falls through to the break, so the result
                                        // still carries StatusCode 200 but Response200 stays null.
                                        if (response200 != null)
                                        {
                                            var deserializedResponse200 = UpdateOperationResultDataContract.CreateFromJson(response200);
                                            responses.Response200 = deserializedResponse200;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 400:
                                    {
                                        var response400 =  webServiceResponse.ReadResponseAsString();
                                        if (response400 != null)
                                        {
                                            var deserializedResponse400 = ErrorDataContract.CreateFromJson(response400);
                                            responses.Response400 = deserializedResponse400;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 403:
                                    {
                                        var response403 =  webServiceResponse.ReadResponseAsString();
                                        if (response403 != null)
                                        {
                                            var deserializedResponse403 = ErrorDataContract.CreateFromJson(response403);
                                            responses.Response403 = deserializedResponse403;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 404:
                                    {
                                        var response404 =  webServiceResponse.ReadResponseAsString();
                                        if (response404 != null)
                                        {
                                            var deserializedResponse404 = ErrorDataContract.CreateFromJson(response404);
                                            responses.Response404 = deserializedResponse404;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 500:
                                    {
                                        var response500 =  webServiceResponse.ReadResponseAsString();
                                        if (response500 != null)
                                        {
                                            var deserializedResponse500 = ErrorDataContract.CreateFromJson(response500);
                                            responses.Response500 = deserializedResponse500;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 401:
                                    // The header is read before the body, so it is kept even when
                                    // the body is null.
                                    responses.WWW_Authenticate =  webServiceResponse.GetHeader("WWW-Authenticate");
                                    {
                                        var response401 =  webServiceResponse.ReadResponseAsString();
                                        if (response401 != null)
                                        {
                                            var deserializedResponse401 = ErrorDataContract.CreateFromJson(response401);
                                            responses.Response401 = deserializedResponse401;
                                            return responses;
                                        }
                                    }
                                    break;
                                case 410:
                                    {
                                        var response410 =  webServiceResponse.ReadResponseAsString();
                                        if (response410 != null)
                                        {
                                            var deserializedResponse410 = ErrorDataContract.CreateFromJson(response410);
                                            responses.Response410 = deserializedResponse410;
                                            return responses;
                                        }
                                    }
                                    break;
                            }

                            // Reached for unlisted statuses and for listed ones whose body was
                            // null. No typed body is set in either case.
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
        /// Updates the Problem Reporter configuration.
        /// </summary>
        public class UpdateProblemReporterRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId_ServiceParameterRaw = webServiceUtility.GetSessionParameter("sessionId");
                var sessionId_ServiceParameter = sessionId_ServiceParameterRaw as String;
                if (sessionId_ServiceParameter == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Required. A missing value, or one that is not a string, throws before any
                // request is sent, so the caller gets the exception directly rather than through
                // the returned task. The value is escaped so characters such as '/' or '?' cannot
                // change the path.
                var uriFragment = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/problem-reporter", Uri.EscapeDataString(sessionId_ServiceParameter));

                return webServiceUtility.CreateUri(uriFragment, GetQueryString());
            }

            private string GetQueryString()
            {
                // This operation takes no query parameters, so the URI carries only the path.
                return string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();

                // The header is added only when the session value is a string. Otherwise it is
                // left off, and no error is raised.
                var iNINICWSCSRFTokenRaw = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token");
                var iNINICWSCSRFToken = iNINICWSCSRFTokenRaw as string;
                if (iNINICWSCSRFToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = iNINICWSCSRFToken;
                }

                // This follows the same rule as the CSRF token: it is sent only when the value is
                // present as a string.
                var cookieRaw = webServiceUtility.GetSessionParameter("Cookie");
                var cookie = cookieRaw as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }

                return headerParameters;
            }
        }

        /// <summary>
        /// Updates the Problem Reporter configuration.
        /// </summary>
        public class UpdateProblemReporterResponses
        {
            /// <summary>
            /// When a 401 status code is returned, the response will also have this header containing additional
            /// details.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                internal set;
            }

            /// <summary>
            /// A successful response
            /// </summary>
            internal UpdateOperationResultDataContract Response200
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 200 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 200 response. The parameter is the
            /// strongly typed deserialized response body.</param>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                // A null handler is ignored. The handler runs only for status 200, and it may
                // receive null when the response had no body.
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK)
                {
                    return;
                }

                // This may be null if the 200 response had no body.
                handler(Response200);
            }

            /// <summary>
            /// The request was malformed
            /// </summary>
            internal ErrorDataContract Response400
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 400 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 400 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

            /// <summary>
            /// The session is not authorized to perform the requested operation
            /// </summary>
            internal ErrorDataContract Response403
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 403 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 403 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

            /// <summary>
            /// The requested resource was not found on the server
            /// </summary>
            internal ErrorDataContract Response404
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 404 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 404 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

                handler(Response404);
            }

            /// <summary>
            /// The server encountered an unexpected condition
            /// </summary>
            internal ErrorDataContract Response500
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 500 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 500 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

            /// <summary>
            /// The session is not authenticated
            /// </summary>
            internal ErrorDataContract Response401
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 401 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 401 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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

                // WWW_Authenticate is filled for this status even when this body is null.
                handler(Response401);
            }

            /// <summary>
            /// The resource requested is not available
            /// </summary>
            internal ErrorDataContract Response410
            {
                get;
                set;
            }

            /// <summary>
            /// Performs logic if the response is the 410 response.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is the 410 response. The parameter is the
            /// strongly typed deserialized response body.</param>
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
            /// This counts any status from 200 through 299 as success. For example, 204 counts as
            /// success here, and it also reaches PerformDefault because it is not in the known
            /// list.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericStatusCode = (int)statusCode;

                return (numericStatusCode >= 200 && numericStatusCode <= 299);
            }

            /// <summary>
            /// Performs logic if the status code for the response was a success status code.
            /// </summary>
            /// <param name="handler">The logic to perform if the response has a success status code. The parameter
            /// is the status code of the response.</param>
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
            /// Performs logic if the status code for the response was a failure status code.
            /// </summary>
            /// <param name="handler">The logic to perform if the response has a failure status code. The parameter
            /// is the status code of the response.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // Any status outside 200 through 299 counts as failure, including an unset
                // StatusCode, which is 0.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Performs logic if the response is not one of the known responses.
            /// </summary>
            /// <param name="handler">The logic to perform if the response is not one of the known responses. The
            /// parameter is the status code of the response.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                // This list has to match the cases handled when the response is read. A status
                // added there but not here would reach both its typed handler and this one.
                if ( StatusCode != HttpStatusCode.OK && StatusCode != HttpStatusCode.BadRequest && StatusCode != HttpStatusCode.Forbidden && StatusCode != HttpStatusCode.NotFound && StatusCode != HttpStatusCode.InternalServerError && StatusCode != HttpStatusCode.Unauthorized && StatusCode != HttpStatusCode.Gone )
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// The status code of the response.
            /// </summary>
            public HttpStatusCode StatusCode
            {
                get;
                set;
            }
        }
    }
}
