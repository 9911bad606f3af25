using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Reporting
{
    /// <summary>
    ///     Resource for managing Legacy Historical Report Configuration objects.
    /// </summary>
    public class LegacyHistoricalReportsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        ///     Constructs LegacyHistoricalReportsResource
        /// </summary>
        /// <param name="webServiceUtility">
        ///     Web service utility implementing PELMEDEX.WebServices.Core.IWebServiceUtility. Allows sharing session information,
        ///     provides mechanism to make web requests on this resource.
        /// </param>
        public LegacyHistoricalReportsResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is shared session state. Every request reads the session id, the CSRF
            // token and the cookie from it at call time, not at construction.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        ///     Get the Legacy Historical Report configuration objects for the configuration system.
        /// </summary>
        /// <param name="requestParameters">
        ///     The set of request parameters for the GetLegacyHistoricalReports operation. See 'GetLegacyHistoricalReportsRequestParameters'
        /// </param>
        /// <returns>
        ///     A task representing the asynchronous web service call.
        /// </returns>
        /// <remarks>
        ///     The resulting task will complete when a response is returned from the service or an error has occured.
        ///     Status code and response data (based on status code) will be captured in the response container: 'GetLegacyHistoricalReportsResponses'.
        ///     Users should check status code to ensure an expected response was received.
        ///     If an unexpected error occurred in the web service call, a WebServiceCallException will be thrown when reading the Exception property of the Task.
        /// </remarks>
        public Task<GetLegacyHistoricalReportsResponses> GetLegacyHistoricalReports(GetLegacyHistoricalReportsRequestParameters requestParameters)
        {
            // The null check runs before the try block, so a missing parameter object throws at
            // once instead of faulting the task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            // The status code is recorded on the response before the switch runs, so the Perform
            // methods can still dispatch when a body is absent.
            var statusCode = -1;
            try
            {
                var response = new GetLegacyHistoricalReportsResponses();

                // GetUri and GetHeaderParameters run synchronously, so a missing session id or id
                // throws from this method directly and no task is returned.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // The continuation runs synchronously on the default scheduler, so the response is
                // mapped on the thread that completed the call. It does not capture a UI
                // synchronization context.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        // A faulted call is rethrown inside the continuation, which faults the
                        // returned task. Callers see the failure through the task's Exception, not
                        // as a response object.
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    // Reading Result is safe here because the task has finished and is not
                    // faulted.
                    var webServiceResponse = t.Result;
                    // The web service response is disposed when the switch returns, so every
                    // header and body read must happen inside this block.
                    using (webServiceResponse)
                    {
                        response.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                        // Legacy Historical Reports in the configuration service.
                        case 200:
                            // Content-Range is captured only for 200. On any other status it stays
                            // null.
                            response.Content_Range = webServiceResponse.GetHeader("Content-Range");

                            var response200Content = webServiceResponse.ReadResponseAsString();
                            // When the body is null, the status code is still recorded but
                            // Response200 stays null. A 200 handler can therefore receive null.
                            if (response200Content == null)
                            {
                                return response;
                            }
                            var response200DataContract = LegacyHistoricalReportsDataContract.CreateFromJson(response200Content);
                            response.Response200 = response200DataContract;
                            return response;

                        // Request contains invalid parameters or the schema is invalid.
                        case 400:
                            var response400Content = webServiceResponse.ReadResponseAsString();
                            // When an error body is null, the matching ResponseNNN property stays
                            // null, and its handler is called with null.
                            if (response400Content == null)
                            {
                                return response;
                            }
                            var response400DataContract = ErrorDataContract.CreateFromJson(response400Content);
                            response.Response400 = response400DataContract;
                            return response;

                        // Server error. May be transient.
                        case 500:
                            var response500Content = webServiceResponse.ReadResponseAsString();
                            if (response500Content == null)
                            {
                                return response;
                            }
                            var response500DataContract = ErrorDataContract.CreateFromJson(response500Content);
                            response.Response500 = response500DataContract;
                            return response;

                        // Not Authorized.
                        case 401:
                            // WWW-Authenticate is read only for 401, before the body is read. On
                            // any other status it stays null.
                            response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                            var response401Content = webServiceResponse.ReadResponseAsString();
                            if (response401Content == null)
                            {
                                return response;
                            }
                            var response401DataContract = ErrorDataContract.CreateFromJson(response401Content);
                            response.Response401 = response401DataContract;
                            return response;

                        // The resource no longer exists and has gone away.
                        // Remove references and try again.
                        case 410:
                            var response410Content = webServiceResponse.ReadResponseAsString();
                            if (response410Content == null)
                            {
                                return response;
                            }
                            var response410DataContract = ErrorDataContract.CreateFromJson(response410Content);
                            response.Response410 = response410DataContract;
                            return response;

                        // Any status without a case here keeps only its StatusCode, and no body is
                        // read. PerformDefault is the only handler that reaches these statuses.
                        default:
                            return response;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Request parameters for the GetLegacyHistoricalReports operation.
        /// </summary>
        public class GetLegacyHistoricalReportsRequestParameters
        {
            /// <summary>
            /// 	Optional range parameter allowing the request to specify a subset of results from the server.
            /// </summary>
            public RangeParameter Range { get; set; }

            /// <summary>
            ///     Optional comma-separated list of fields to include in response.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            ///     Optional filter expression to use to limit results.
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            ///     Optional comma-separated list of names of properties to sort by. Prefix each with minus sign (-) for descending order.
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            ///     Optional filter to specify a subset of results to return based on user rights.
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id must be a string stored under "sessionId". A missing value or a
                // value of another type throws an ArgumentException before any request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // The session id is escaped before it is placed in the path, so characters such as
                // '/' cannot change the route.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/legacy-historical-reports", 
                        Uri.EscapeDataString(sessionId));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

                var select = Select;
                if (select != null)
                {
                    // Each value is escaped with Uri.EscapeDataString, so commas, spaces and '-'
                    // prefixes in the caller's text reach the server as data and do not split the
                    // query.
                    queryString.AppendFormat("&select={0}", Uri.EscapeDataString(select));
                }

                var where = Where;
                if (where != null)
                {
                    queryString.AppendFormat("&where={0}", Uri.EscapeDataString(where));
                }

                var orderBy = OrderBy;
                if (orderBy != null)
                {
                    queryString.AppendFormat("&orderBy={0}", Uri.EscapeDataString(orderBy));
                }

                var rightsFilter = RightsFilter;
                if (rightsFilter != null)
                {
                    queryString.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(rightsFilter));
                }

                // Every parameter is appended with a leading '&', so the first character is
                // dropped to remove the extra separator; for example "&select=a&where=b" becomes
                // "select=a&where=b". With no parameters set, the builder is empty and an empty
                // query string is returned.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // The CSRF token and the cookie are copied from the session only when they exist
                // as strings. If either is missing, the request is still sent without that header
                // and the server decides the outcome, often with a 401.
                var icwscsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwscsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = icwscsrfToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }
                                    
                // Only the list operation accepts a Range. The single-object operation builds no
                // Range header.
                var range = Range;
                if (range != null)
                {
                    // Range travels as a request header, not in the query string. The
                    // RangeParameter object is stored as it is, and the web service utility
                    // decides how to write it.
                    headers["Range"] = range;
                }

                return headers;
            }
        }

        /// <summary>
        ///     Response container for the GetLegacyHistoricalReports operation.
        /// </summary>
        public class GetLegacyHistoricalReportsResponses
        {
            /// <summary>
            /// 	The Content-Range header specifies the range of data included in the response body.
            /// </summary>
            public string Content_Range { get; internal set; }
            /// <summary>
            /// 	The WWW-Authenticate header indicates how to authenticate. By default, the PELMEDEX-ICWS method is advertised. To advertise more types, the server can be configured to advertise external authentication.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Response200 is internal and can only be read through PerformIfResponseIs200. It
            /// holds the parsed list body, or null if the body was empty.
            /// </summary>
            internal LegacyHistoricalReportsDataContract Response200 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 200.
            /// Legacy Historical Reports in the configuration service.
            /// </summary>
            public void PerformIfResponseIs200(Action<LegacyHistoricalReportsDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                // Each PerformIfResponseIs method does nothing for a null handler or for a
                // different status. Calling several of them in a row runs at most one of them.
                if (StatusCode != HttpStatusCode.OK) return;

                handler(Response200);
            }
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 400.
            /// Request contains invalid parameters or the schema is invalid.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 500.
            /// Server error. May be transient.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 401.
            ///  Not Authorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 410.
            ///  The resource no longer exists and has gone away.
            ///
            /// Remove references and try again.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // Success means 200 through 299 inclusive. A status code such as 204 counts as
                // success even though it has no dedicated handler.
                return (int) statusCode >= 200 && (int) statusCode < 300;
            }

            /// <summary>
            /// Invokes the given handler if the response has a "OK" (2xx) status code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) {
                    return;
                }

                // This runs independently of the status-specific handlers. For a 200 response,
                // both this handler and PerformIfResponseIs200 will run if the caller registers
                // both.
                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Invokes the given handler if the response DOES NOT have a "OK" (2xx) status code.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) {
                    return;
                }

                // Every non-2xx status is a failure here, including those that also have a
                // dedicated handler, such as 401 or 410.
                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Invokes the given handler if the response has a status code other an any specifically handled by the user.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) {
                    return;
                }

                // This list of statuses must match the cases in the GetLegacyHistoricalReports
                // switch. A status added there but left out of this list would trigger both its
                // own handler and the default handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;

                handler(StatusCode);
            }

            /// <summary>
            /// StatusCode has a public setter. Changing it after the call redirects which handlers
            /// run, but the ResponseNNN values that were filled in stay the same.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        ///     Get a Legacy Historical Report configuration object.
        /// </summary>
        /// <param name="requestParameters">
        ///     The set of request parameters for the GetLegacyHistoricalReport operation. See 'GetLegacyHistoricalReportRequestParameters'
        /// </param>
        /// <returns>
        ///     A task representing the asynchronous web service call.
        /// </returns>
        /// <remarks>
        ///     The resulting task will complete when a response is returned from the service or an error has occured.
        ///     Status code and response data (based on status code) will be captured in the response container: 'GetLegacyHistoricalReportResponses'.
        ///     Users should check status code to ensure an expected response was received.
        ///     If an unexpected error occurred in the web service call, a WebServiceCallException will be thrown when reading the Exception property of the Task.
        /// </remarks>
        public Task<GetLegacyHistoricalReportResponses> GetLegacyHistoricalReport(GetLegacyHistoricalReportRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {
                var response = new GetLegacyHistoricalReportResponses();

                // URI construction throws here for a missing session id or id, before any request
                // is made.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var task = _WebServiceUtility.CallAsync(uri, "GET", null, headers);
                // This mapping follows the list operation, but it adds cases for 403 and 404 and
                // has no Content-Range capture.
                return task.ContinueWith(t =>
                {
                    if (t.IsFaulted)
                    {
                        throw t.Exception ?? new Exception("Unable to execute web service call");
                    }

                    var webServiceResponse = t.Result;
                    using (webServiceResponse)
                    {
                        response.StatusCode = webServiceResponse.StatusCode;
                        statusCode = (int) webServiceResponse.StatusCode;

                        switch (statusCode)
                        {
                        // Legacy Historical Report configuration object.
                        case 200:
                            var response200Content = webServiceResponse.ReadResponseAsString();
                            if (response200Content == null)
                            {
                                return response;
                            }
                            var response200DataContract = LegacyHistoricalReportDataContract.CreateFromJson(response200Content);
                            response.Response200 = response200DataContract;
                            return response;

                        // Invalid id or parameters.
                        case 400:
                            var response400Content = webServiceResponse.ReadResponseAsString();
                            if (response400Content == null)
                            {
                                return response;
                            }
                            var response400DataContract = ErrorDataContract.CreateFromJson(response400Content);
                            response.Response400 = response400DataContract;
                            return response;

                        // Logging information.
                        case 403:
                            var response403Content = webServiceResponse.ReadResponseAsString();
                            if (response403Content == null)
                            {
                                return response;
                            }
                            var response403DataContract = ErrorDataContract.CreateFromJson(response403Content);
                            response.Response403 = response403DataContract;
                            return response;

                        // Legacy Historical Report not found.
                        case 404:
                            var response404Content = webServiceResponse.ReadResponseAsString();
                            if (response404Content == null)
                            {
                                return response;
                            }
                            var response404DataContract = ErrorDataContract.CreateFromJson(response404Content);
                            response.Response404 = response404DataContract;
                            return response;

                        // Server error. May be transient.
                        case 500:
                            var response500Content = webServiceResponse.ReadResponseAsString();
                            if (response500Content == null)
                            {
                                return response;
                            }
                            var response500DataContract = ErrorDataContract.CreateFromJson(response500Content);
                            response.Response500 = response500DataContract;
                            return response;

                        // Not Authorized.
                        case 401:
                            // WWW-Authenticate is read only on 401 and stays null for every other
                            // status.
                            response.WWW_Authenticate = webServiceResponse.GetHeader("WWW-Authenticate");

                            var response401Content = webServiceResponse.ReadResponseAsString();
                            if (response401Content == null)
                            {
                                return response;
                            }
                            var response401DataContract = ErrorDataContract.CreateFromJson(response401Content);
                            response.Response401 = response401DataContract;
                            return response;

                        // The resource no longer exists and has gone away.
                        // Remove references and try again.
                        case 410:
                            var response410Content = webServiceResponse.ReadResponseAsString();
                            if (response410Content == null)
                            {
                                return response;
                            }
                            var response410DataContract = ErrorDataContract.CreateFromJson(response410Content);
                            response.Response410 = response410DataContract;
                            return response;

                        default:
                            return response;
                        }
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        ///     Request parameters for the GetLegacyHistoricalReport operation.
        /// </summary>
        public class GetLegacyHistoricalReportRequestParameters
        {
            /// <summary>
            ///     The key of the object to get.
            /// </summary>
            public string Id { get; set; }

            /// <summary>
            ///     Optional comma-separated list of fields to include in response.
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            ///     Optional filter to specify a subset of results to return based on user rights.
            /// </summary>
            public string RightsFilter { get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Id is required and is escaped as a single path segment, so an id that contains
                // '/' stays one key. An empty string passes this check and produces a path that
                // ends in '/'.
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/legacy-historical-reports/{1}", 
                        Uri.EscapeDataString(sessionId), 
                        Uri.EscapeDataString(id));

                return webServiceUtility.CreateUri(path, GetQueryString());
            }
            
            private string GetQueryString()
            {
                var queryString = new StringBuilder();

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

                // The same leading-'&' trim as the list operation applies here:
                // "&select=a&rightsFilter=b" becomes "select=a&rightsFilter=b", and an empty
                // builder gives an empty string.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : string.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                IDictionary<string, object> headers = new Dictionary<string, object>();

                // The same session headers are used as in the list operation. A missing token or
                // cookie is left out instead of raising an error.
                var icwscsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (icwscsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = icwscsrfToken;
                }
                
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headers["Cookie"] = cookie;
                }
                                    

                return headers;
            }
        }

        /// <summary>
        ///     Response container for the GetLegacyHistoricalReport operation.
        /// </summary>
        public class GetLegacyHistoricalReportResponses
        {
            /// <summary>
            /// 	The WWW-Authenticate header indicates how to authenticate. By default, the PELMEDEX-ICWS method is advertised. To advertise more types, the server can be configured to advertise external authentication.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            /// <summary>
            /// Response200 is internal and can only be read through PerformIfResponseIs200. It
            /// holds the parsed single object, or null if the body was absent.
            /// </summary>
            internal LegacyHistoricalReportDataContract Response200 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 200.
            /// Legacy Historical Report configuration object.
            /// </summary>
            public void PerformIfResponseIs200(Action<LegacyHistoricalReportDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.OK) return;

                handler(Response200);
            }
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 400.
            /// Invalid id or parameters.
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.BadRequest) return;

                handler(Response400);
            }
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 403.
            /// Logging information.
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.Forbidden) return;

                handler(Response403);
            }
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 404.
            /// Legacy Historical Report not found.
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.NotFound) return;

                handler(Response404);
            }
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 500.
            /// Server error. May be transient.
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.InternalServerError) return;

                handler(Response500);
            }
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 401.
            ///  Not Authorized.
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.Unauthorized) return;

                handler(Response401);
            }
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invokes the given handler if the response has the status code 410.
            ///  The resource no longer exists and has gone away.
            ///
            /// Remove references and try again.
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) {
                    return;
                }

                if (StatusCode != HttpStatusCode.Gone) return;

                handler(Response410);
            }

            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                return (int) statusCode >= 200 && (int) statusCode < 300;
            }

            /// <summary>
            /// Invokes the given handler if the response has a "OK" (2xx) status code.
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) {
                    return;
                }

                if (IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Invokes the given handler if the response DOES NOT have a "OK" (2xx) status code.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode)) {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Invokes the given handler if the response has a status code other an any specifically handled by the user.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) {
                    return;
                }

                // This list must match the cases in the GetLegacyHistoricalReport switch,
                // including 403 and 404, so that the default handler fires only for statuses
                // without their own handler.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;

                handler(StatusCode);
            }

            /// <summary>
            /// StatusCode is set once from the web service response and then drives every Perform
            /// method in this container.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
    }
}
