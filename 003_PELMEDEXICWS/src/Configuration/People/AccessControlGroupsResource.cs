using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// Wraps the access-control-groups endpoints. Each operation builds its URL and headers from
    /// session parameters held by the utility, starts one HTTP call, and returns a task whose
    /// result is a new responses object. The only field is the utility, so concurrent calls never
    /// share a result object.
    /// </summary>
    public class AccessControlGroupsResource : IResource
    {
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Constructor. Accepts an instance of an object which implements IWebServiceUtility
        /// </summary>
        /// <param name="webServiceUtility">Implementation of IWebServiceUtility, used to make service calls</param>
        public AccessControlGroupsResource(IWebServiceUtility webServiceUtility)
        {
            // The utility is stored without a null check. A null value surfaces as a
            // NullReferenceException on the first request, thrown from GetUri.
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Gets the access control groups.
        /// Gets access control groups that are visible to the user.
        /// </summary>
        /// <param name="requestParameters">Object containing optional parameters to pass in</param>
        /// <returns>Asynchronous task object containing the response</returns> 
        public Task<GetAccessControlGroupsResponses> GetAccessControlGroups(GetAccessControlGroupsRequestParameters requestParameters)
        {
            // Thrown before any request is built, so no call is made. Like the other argument
            // checks, it surfaces directly from the method and not through the task.
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {

                // A new responses object is created for each call and captured by the
                // continuation. Callers reach it only through the task's result, after the
                // continuation has filled it in.
                var responses = new GetAccessControlGroupsResponses();
                // GetUri and GetHeaderParameters run on the calling thread. A missing session id
                // therefore throws ArgumentException directly from this method instead of faulting
                // the returned task.
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The continuation is given CancellationToken.None and no OnlyOn option, so it
                // runs whether the call completed, faulted or was canceled. TaskScheduler.Default
                // keeps it off whatever scheduler is current for the caller. ExecuteSynchronously
                // lets it run on the thread that completed the call, so parsing here should stay
                // short and must not block.
                var parsingTask = _WebServiceUtility.CallAsync(url, "GET", null, headerParameters)
                    .ContinueWith(t =>
                    {
                        // Checked first, so a transport failure is rethrown before t.Result is
                        // touched.
                        if (t.IsFaulted)
                        {
                            // Rethrowing t.Exception throws the AggregateException itself, so the
                            // faulted task this method returns wraps it a second time. A caller
                            // that awaits the task receives that AggregateException, not the
                            // transport exception inside it. A canceled call does not reach this
                            // branch: IsFaulted is false, and reading t.Result below throws
                            // instead.
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        // The response is disposed when this block ends, so every header and the
                        // body must be read inside it. The responses object keeps only parsed
                        // contracts and strings, and these stay usable after disposal.
                        using (var response = t.Result)
                        {
                            // StatusCode is set before the switch. A code with no case, or a case
                            // whose body was null, still reports the real status to PerformDefault
                            // and to the success and failure helpers.
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            // Only the listed codes are parsed. Any other status returns with
                            // StatusCode alone and every ResponseNNN left null. Error bodies for
                            // 400, 401, 410 and 500 are all read as the same ErrorDataContract.
                            switch (statusCode)
                            {
                                case 200:
                                    // Content-Range is read only for a 200 reply, while the
                                    // response is still open. This is the only place Content_Range
                                    // is set.
                                    responses.Content_Range = response.GetHeader("Content-Range");
                                    var responseContent200 = response.ReadResponseAsString();
                                    // A null body leaves Response200 unset and falls through to
                                    // the break. The result still carries StatusCode 200, so
                                    // PerformIfResponseIs200 then passes null to its handler.
                                    if (responseContent200 != null)
                                    {
                                        var response200 = AccessControlGroupsDataContract.CreateFromJson(responseContent200);
                                        responses.Response200 = response200;
                                        return responses;
                                    }
                                    
                                    break;
                                case 400:
                                    var responseContent400 = response.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                    
                                    break;
                                case 401:
                                    // WWW-Authenticate is captured only for a 401 reply and is
                                    // read before the body. For every other status the property
                                    // stays null.
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseContent401 = response.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                    
                                    break;
                                case 500:
                                    var responseContent500 = response.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                    
                                    break;
                                case 410:
                                    var responseContent410 = response.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                    
                                    break;
                            }
                            
                            // Reached when the status has no case or its body was null. The caller
                            // still receives the responses object, never null.
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

                // The returned task completes with the responses object for every HTTP status,
                // error codes included. It faults when the call itself fails or is canceled, or
                // when reading or parsing the response throws.
                return parsingTask;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Create a new access control group.
        /// Creates a new access control group.
        /// </summary>
        /// <param name="requestParameters">Object containing optional parameters to pass in</param>
        /// <param name="request">An access control group, excluding members and member groups.</param>
        /// <returns>Asynchronous task object containing the response</returns> 
        public Task<CreateAccessControlGroupResponses> CreateAccessControlGroup(CreateAccessControlGroupRequestParameters requestParameters, AccessControlGroupDataContract request)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }
            // Both arguments are required. These request parameters carry no fields; the group
            // itself travels as the JSON body.
            if (request == null)
            {
                throw new ArgumentNullException("request");
            }

            var statusCode = -1;
            try
            {

                var responses = new CreateAccessControlGroupResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // The body is serialized while this method runs, before CallAsync is invoked. A
                // serialization error therefore throws directly from this method rather than
                // through the task.
                var parsingTask = _WebServiceUtility.CallAsync(url, "POST", request.SerializeToJson(), headerParameters)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 201:
                                    var responseContent201 = response.ReadResponseAsString();
                                    if (responseContent201 != null)
                                    {
                                        var response201 = UpdateOperationResultDataContract.CreateFromJson(responseContent201);
                                        responses.Response201 = response201;
                                        return responses;
                                    }
                                    
                                    break;
                                case 400:
                                    var responseContent400 = response.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                    
                                    break;
                                case 403:
                                    var responseContent403 = response.ReadResponseAsString();
                                    if (responseContent403 != null)
                                    {
                                        var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent403);
                                        responses.Response403 = response403;
                                        return responses;
                                    }
                                    
                                    break;
                                case 500:
                                    var responseContent500 = response.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                    
                                    break;
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseContent401 = response.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                    
                                    break;
                                case 410:
                                    var responseContent410 = response.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                    
                                    break;
                            }
                            
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

                return parsingTask;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Gets a single access control group.
        /// Gets an access control group with its direct properties.
        /// </summary>
        /// <param name="requestParameters">Object containing optional parameters to pass in</param>
        /// <returns>Asynchronous task object containing the response</returns> 
        public Task<GetAccessControlGroupResponses> GetAccessControlGroup(GetAccessControlGroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {

                var responses = new GetAccessControlGroupResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // Same flow as the list call, except that a 200 body is parsed as a single
                // AccessControlGroupDataContract and no Content-Range header is read.
                var parsingTask = _WebServiceUtility.CallAsync(url, "GET", null, headerParameters)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 200:
                                    var responseContent200 = response.ReadResponseAsString();
                                    if (responseContent200 != null)
                                    {
                                        var response200 = AccessControlGroupDataContract.CreateFromJson(responseContent200);
                                        responses.Response200 = response200;
                                        return responses;
                                    }
                                    
                                    break;
                                case 400:
                                    var responseContent400 = response.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                    
                                    break;
                                case 403:
                                    var responseContent403 = response.ReadResponseAsString();
                                    if (responseContent403 != null)
                                    {
                                        var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent403);
                                        responses.Response403 = response403;
                                        return responses;
                                    }
                                    
                                    break;
                                case 404:
                                    var responseContent404 = response.ReadResponseAsString();
                                    if (responseContent404 != null)
                                    {
                                        var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent404);
                                        responses.Response404 = response404;
                                        return responses;
                                    }
                                    
                                    break;
                                case 500:
                                    var responseContent500 = response.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                    
                                    break;
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseContent401 = response.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                    
                                    break;
                                case 410:
                                    var responseContent410 = response.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                    
                                    break;
                            }
                            
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

                return parsingTask;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete an access control group.
        /// Deletes an access control group.
        /// </summary>
        /// <param name="requestParameters">Object containing optional parameters to pass in</param>
        /// <returns>Asynchronous task object containing the response</returns> 
        public Task<DeleteAccessControlGroupResponses> DeleteAccessControlGroup(DeleteAccessControlGroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
            {
                throw new ArgumentNullException("requestParameters");
            }

            var statusCode = -1;
            try
            {

                var responses = new DeleteAccessControlGroupResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // DELETE sends no body. The switch below has no 204 case, so a successful delete
                // returns with StatusCode set and nothing parsed.
                var parsingTask = _WebServiceUtility.CallAsync(url, "DELETE", null, headerParameters)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 403:
                                    var responseContent403 = response.ReadResponseAsString();
                                    if (responseContent403 != null)
                                    {
                                        var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent403);
                                        responses.Response403 = response403;
                                        return responses;
                                    }
                                    
                                    break;
                                case 404:
                                    var responseContent404 = response.ReadResponseAsString();
                                    if (responseContent404 != null)
                                    {
                                        var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent404);
                                        responses.Response404 = response404;
                                        return responses;
                                    }
                                    
                                    break;
                                case 500:
                                    var responseContent500 = response.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                    
                                    break;
                                case 400:
                                    var responseContent400 = response.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                    
                                    break;
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseContent401 = response.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                    
                                    break;
                                case 410:
                                    var responseContent410 = response.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                    
                                    break;
                            }
                            
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

                return parsingTask;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Update a single access control group.
        /// Updates a single access control group.
        /// </summary>
        /// <param name="requestParameters">Object containing optional parameters to pass in</param>
        /// <param name="request">An access control group, excluding members and member groups.</param>
        /// <returns>Asynchronous task object containing the response</returns> 
        public Task<UpdateAccessControlGroupResponses> UpdateAccessControlGroup(UpdateAccessControlGroupRequestParameters requestParameters, AccessControlGroupDataContract request)
        {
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

                var responses = new UpdateAccessControlGroupResponses();
                var url = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                // As with create, the body is serialized on the calling thread before the call
                // starts. The group id travels in the URL built from the request parameters.
                var parsingTask = _WebServiceUtility.CallAsync(url, "PUT", request.SerializeToJson(), headerParameters)
                    .ContinueWith(t =>
                    {
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new Exception("Unable to execute web service call");
                        }

                        using (var response = t.Result)
                        {
                            responses.StatusCode = response.StatusCode;
                            statusCode = (int) response.StatusCode;
                            switch (statusCode)
                            {
                                case 200:
                                    var responseContent200 = response.ReadResponseAsString();
                                    if (responseContent200 != null)
                                    {
                                        var response200 = UpdateOperationResultDataContract.CreateFromJson(responseContent200);
                                        responses.Response200 = response200;
                                        return responses;
                                    }
                                    
                                    break;
                                case 400:
                                    var responseContent400 = response.ReadResponseAsString();
                                    if (responseContent400 != null)
                                    {
                                        var response400 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent400);
                                        responses.Response400 = response400;
                                        return responses;
                                    }
                                    
                                    break;
                                case 403:
                                    var responseContent403 = response.ReadResponseAsString();
                                    if (responseContent403 != null)
                                    {
                                        var response403 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent403);
                                        responses.Response403 = response403;
                                        return responses;
                                    }
                                    
                                    break;
                                case 404:
                                    var responseContent404 = response.ReadResponseAsString();
                                    if (responseContent404 != null)
                                    {
                                        var response404 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent404);
                                        responses.Response404 = response404;
                                        return responses;
                                    }
                                    
                                    break;
                                case 500:
                                    var responseContent500 = response.ReadResponseAsString();
                                    if (responseContent500 != null)
                                    {
                                        var response500 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent500);
                                        responses.Response500 = response500;
                                        return responses;
                                    }
                                    
                                    break;
                                case 401:
                                    responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                    var responseContent401 = response.ReadResponseAsString();
                                    if (responseContent401 != null)
                                    {
                                        var response401 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent401);
                                        responses.Response401 = response401;
                                        return responses;
                                    }
                                    
                                    break;
                                case 410:
                                    var responseContent410 = response.ReadResponseAsString();
                                    if (responseContent410 != null)
                                    {
                                        var response410 = PELMEDEX.ICWS.Common.ErrorDataContract.CreateFromJson(responseContent410);
                                        responses.Response410 = response410;
                                        return responses;
                                    }
                                    
                                    break;
                            }
                            
                            return responses;
                        }
                    }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);

                return parsingTask;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Optional filters for the list call. Every property may stay null, and null properties
        /// are left out of the query string and headers.
        /// </summary>
        public class GetAccessControlGroupsRequestParameters
        {
            /// <summary>
            /// Sent as the Range header, not in the query string. The Content-Range header of a 200
            /// reply is exposed as Content_Range.
            /// </summary>
            public RangeParameter Range {get; set; }
            public string Select {get; set; }
            public string Where {get; set; }
            public string OrderBy {get; set; }
            /// <summary>
            /// Sent as rightsFilter in the query string. Values are passed through unchecked apart
            /// from escaping.
            /// </summary>
            public string RightsFilter {get; set; }

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the utility's session state, not from these
                // parameters. A value that is missing and a value that is not a string are treated
                // the same way and both throw.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    // The message names sessionId even though callers never set it on this object.
                    // It has to be obtainable through GetSessionParameter before any request can
                    // be built.
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                // EscapeDataString percent-encodes reserved characters, so a session id containing
                // "/" or "?" stays a single path segment; "a/b" becomes "a%2Fb". InvariantCulture
                // keeps the formatting independent of the thread culture.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                // Null means the parameter is omitted, but an empty string is still sent, as
                // "select=". Parameters always appear in the order select, where, orderBy,
                // rightsFilter, whatever order they were assigned in.
                if (Select != null)
                {
                   queryString.AppendFormat("&{0}={1}", "select", Uri.EscapeDataString(Select));
                }
                if (Where != null)
                {
                   queryString.AppendFormat("&{0}={1}", "where", Uri.EscapeDataString(Where));
                }
                if (OrderBy != null)
                {
                   queryString.AppendFormat("&{0}={1}", "orderBy", Uri.EscapeDataString(OrderBy));
                }
                if (RightsFilter != null)
                {
                   queryString.AppendFormat("&{0}={1}", "rightsFilter", Uri.EscapeDataString(RightsFilter));
                }
                
                // Every parameter is appended with a leading "&", and the first character is
                // dropped here. Example: Select "name" and OrderBy "id" build
                // "&select=name&orderBy=id", which is returned as "select=name&orderBy=id". With
                // no parameter set, the builder is empty and String.Empty is returned.
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                // The CSRF token and the cookie are optional. Each header is added only when the
                // session holds a string for it, and no error is raised when either is absent.
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
                }
                // The cookie string is forwarded whole as the Cookie header. It is read from the
                // session on every call, so a changed session cookie applies to the next request.
                var cookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookie != null)
                {
                    headerParameters["Cookie"] = cookie;
                }
                if (Range != null)
                {
                    // This dictionary holds objects, so Range is passed on as the RangeParameter
                    // instance rather than as a string.
                    headerParameters["Range"] = Range;
                }
                return headerParameters;
            }
        }

        /// <summary>
        /// Result of the list call. At most one ResponseNNN is filled, matching StatusCode. Those
        /// properties are internal, so callers reach them only through the Perform methods.
        /// </summary>
        public class GetAccessControlGroupsResponses
        {
            /// <summary>
            /// Set only for a 200 reply and null otherwise.
            /// </summary>
            public string Content_Range {get; internal set; }
            /// <summary>
            /// Set only for a 401 reply and null otherwise.
            /// </summary>
            public string WWW_Authenticate {get; internal set; }


            /// <summary>
            /// 200 (OK)
            ///
            /// The server successfully processed the request.
            /// </summary>
            internal AccessControlGroupsDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server successfully processed the request.
            /// </summary>
            public void PerformIfResponseIs200(Action<AccessControlGroupsDataContract> handler)
            {
                // A null handler is ignored rather than rejected. The same holds for every Perform
                // method.
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }
                // The handler may receive null when the 200 reply had no body. It runs
                // synchronously on the thread that calls this method.
                handler(Response200);
            }

            /// <summary>
            /// 400 (Bad Request)
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            /// <summary>
            /// 500 (Internal Server Error)
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            /// <summary>
            /// Determines if a response code is a 2XX response
            /// </summary>
            /// <param name = "statusCode">The response's status code</param>
            /// <returns>True if the response was successful</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int successMinimum = 200;
                int successMaximum = 300;
                var parsedCode = (int) statusCode;
                // The range is 200 inclusive to 300 exclusive, so 200 and 204 count as success and
                // 300 does not. An unset StatusCode is 0 and counts as failure.
                return parsedCode >= successMinimum && parsedCode < successMaximum;
            }

            /// <summary>
            /// Calls the handler if the response matches the 2XX criteria
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // StatusCode is read when this method is called. Because it has a public setter,
                // changing it changes which handlers run.
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response isn't a 2XX response
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // Every status outside 200–299 comes here, including declared error codes such as
                // 401 and any 1XX or 3XX code.
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response doesn't pass a status check
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                // The handler runs only for codes this operation does not declare; here the
                // declared codes are 200, 400, 401, 410 and 500. A declared code is excluded even
                // when its body was null. The Perform methods are independent: an undeclared 404
                // runs both this handler and the PerformOnFailureResponse handler.
                if (handler == null) { return; }
                bool found = false;
                if (StatusCode == HttpStatusCode.OK) { found = true; }
                if (StatusCode == HttpStatusCode.BadRequest) { found = true; }
                if (StatusCode == HttpStatusCode.InternalServerError) { found = true; }
                if (StatusCode == HttpStatusCode.Unauthorized) { found = true; }
                if (StatusCode == HttpStatusCode.Gone) { found = true; }
                if (!found)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets and sets the HTTP status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Carries no settable fields. The URL is the collection path built from the session id
        /// alone, the same path as the list call; only the POST method sets the two apart.
        /// </summary>
        public class CreateAccessControlGroupRequestParameters
        {

            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            /// <summary>
            /// Nothing is appended, so the builder stays empty and this always returns
            /// String.Empty.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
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
        /// Result of the create call. A 201 reply carries an UpdateOperationResultDataContract
        /// rather than the created group.
        /// </summary>
        public class CreateAccessControlGroupResponses
        {
            public string WWW_Authenticate {get; internal set; }


            /// <summary>
            /// 201 (Created)
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) { return; }
                // Only 201 counts here. A 200 reply to a create is not declared, so it reaches
                // PerformDefault and PerformOnSuccessResponse but not this method.
                if (StatusCode != HttpStatusCode.Created) { return; }
                handler(Response201);
            }

            /// <summary>
            /// 400 (Bad Request)
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            /// <summary>
            /// 403 (Forbidden)
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }

            /// <summary>
            /// 500 (Internal Server Error)
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            /// <summary>
            /// Determines if a response code is a 2XX response
            /// </summary>
            /// <param name = "statusCode">The response's status code</param>
            /// <returns>True if the response was successful</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int successMinimum = 200;
                int successMaximum = 300;
                var parsedCode = (int) statusCode;
                return parsedCode >= successMinimum && parsedCode < successMaximum;
            }

            /// <summary>
            /// Calls the handler if the response matches the 2XX criteria
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response isn't a 2XX response
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response doesn't pass a status check
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                bool found = false;
                // Mirrors the switch in CreateAccessControlGroup, which declares 403 but not 404.
                if (StatusCode == HttpStatusCode.Created) { found = true; }
                if (StatusCode == HttpStatusCode.BadRequest) { found = true; }
                if (StatusCode == HttpStatusCode.Forbidden) { found = true; }
                if (StatusCode == HttpStatusCode.InternalServerError) { found = true; }
                if (StatusCode == HttpStatusCode.Unauthorized) { found = true; }
                if (StatusCode == HttpStatusCode.Gone) { found = true; }
                if (!found)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets and sets the HTTP status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Id is required and becomes a path segment. Select and RightsFilter are optional query
        /// parameters.
        /// </summary>
        public class GetAccessControlGroupRequestParameters
        {
            public string Id { get; set; }
            public string Select {get; set; }
            public string RightsFilter {get; set; }

            /// <summary>
            /// The checks run in order, so a missing session id is reported before a missing id.
            /// Either failure throws before any request is made.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                // Id is copied to a local once, so the null check and the escaped path see the
                // same value. An empty string passes the check and yields a path that ends in a
                // trailing slash.
                var id = Id;
                if (id == null)
                {
                    throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                }
                
                // Both segments are escaped separately. An id such as "a/b" becomes "a%2Fb" and
                // stays one segment.
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                if (Select != null)
                {
                   queryString.AppendFormat("&{0}={1}", "select", Uri.EscapeDataString(Select));
                }
                if (RightsFilter != null)
                {
                   queryString.AppendFormat("&{0}={1}", "rightsFilter", Uri.EscapeDataString(RightsFilter));
                }
                
                // Example: Select "name" alone gives "select=name"; adding RightsFilter "a" gives
                // "select=name&rightsFilter=a".
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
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
        /// Result of fetching one group by id. Unlike the list result, it exposes no Content_Range.
        /// </summary>
        public class GetAccessControlGroupResponses
        {
            public string WWW_Authenticate {get; internal set; }


            /// <summary>
            /// 200 (OK)
            ///
            /// The server successfully processed the request.
            /// </summary>
            internal AccessControlGroupDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server successfully processed the request.
            /// </summary>
            public void PerformIfResponseIs200(Action<AccessControlGroupDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }
                handler(Response200);
            }

            /// <summary>
            /// 400 (Bad Request)
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            /// <summary>
            /// 403 (Forbidden)
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }

            /// <summary>
            /// 404 (Not Found)
            ///
            /// The requested resource could not be found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The requested resource could not be found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }

            /// <summary>
            /// 500 (Internal Server Error)
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            /// <summary>
            /// Determines if a response code is a 2XX response
            /// </summary>
            /// <param name = "statusCode">The response's status code</param>
            /// <returns>True if the response was successful</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int successMinimum = 200;
                int successMaximum = 300;
                var parsedCode = (int) statusCode;
                return parsedCode >= successMinimum && parsedCode < successMaximum;
            }

            /// <summary>
            /// Calls the handler if the response matches the 2XX criteria
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response isn't a 2XX response
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response doesn't pass a status check
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                bool found = false;
                if (StatusCode == HttpStatusCode.OK) { found = true; }
                if (StatusCode == HttpStatusCode.BadRequest) { found = true; }
                if (StatusCode == HttpStatusCode.Forbidden) { found = true; }
                if (StatusCode == HttpStatusCode.NotFound) { found = true; }
                if (StatusCode == HttpStatusCode.InternalServerError) { found = true; }
                if (StatusCode == HttpStatusCode.Unauthorized) { found = true; }
                if (StatusCode == HttpStatusCode.Gone) { found = true; }
                if (!found)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets and sets the HTTP status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Only the group id is needed. Delete sends no body and no query string.
        /// </summary>
        public class DeleteAccessControlGroupRequestParameters
        {
            public string Id { get; set; }

            /// <summary>
            /// Same checks and path as fetching a single group; only the HTTP method chosen by the
            /// caller differs.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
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
                
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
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
        /// Result of the delete call. On 204 no response property is filled; the other declared
        /// codes carry an ErrorDataContract.
        /// </summary>
        public class DeleteAccessControlGroupResponses
        {
            public string WWW_Authenticate {get; internal set; }


            /// <summary>
            /// 204 (No Content)
            ///
            /// The server successfully processed the request, but is not returning any content.
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                if (handler == null) { return; }
                // No body is read for 204, so the handler receives no data. This check relies on
                // StatusCode only.
                if (StatusCode != HttpStatusCode.NoContent) { return; }
                handler();
            }

            /// <summary>
            /// 403 (Forbidden)
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }

            /// <summary>
            /// 404 (Not Found)
            ///
            /// The requested resource could not be found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The requested resource could not be found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }

            /// <summary>
            /// 500 (Internal Server Error)
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// 400 (Bad Request)
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            /// <summary>
            /// 401 (Unauthorized)
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            /// <summary>
            /// Determines if a response code is a 2XX response
            /// </summary>
            /// <param name = "statusCode">The response's status code</param>
            /// <returns>True if the response was successful</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int successMinimum = 200;
                int successMaximum = 300;
                var parsedCode = (int) statusCode;
                return parsedCode >= successMinimum && parsedCode < successMaximum;
            }

            /// <summary>
            /// Calls the handler if the response matches the 2XX criteria
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response isn't a 2XX response
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response doesn't pass a status check
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                bool found = false;
                // 204 is declared here even though DeleteAccessControlGroup has no 204 case. A
                // successful delete is reported by StatusCode alone, which is why
                // PerformIfResponseIs204 takes no argument.
                if (StatusCode == HttpStatusCode.NoContent) { found = true; }
                if (StatusCode == HttpStatusCode.Forbidden) { found = true; }
                if (StatusCode == HttpStatusCode.NotFound) { found = true; }
                if (StatusCode == HttpStatusCode.InternalServerError) { found = true; }
                if (StatusCode == HttpStatusCode.BadRequest) { found = true; }
                if (StatusCode == HttpStatusCode.Unauthorized) { found = true; }
                if (StatusCode == HttpStatusCode.Gone) { found = true; }
                if (!found)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets and sets the HTTP status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }


        /// <summary>
        /// Id selects the group in the URL. The new values travel in the PUT body, not in these
        /// parameters.
        /// </summary>
        public class UpdateAccessControlGroupRequestParameters
        {
            public string Id { get; set; }

            /// <summary>
            /// Same checks and path as fetching or deleting a single group.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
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
                
                var path = string.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/access-control-groups/{1}", Uri.EscapeDataString(sessionId), Uri.EscapeDataString(id));
                return webServiceUtility.CreateUri(path, GetQueryString());
            }

            private string GetQueryString()
            {
                var queryString = new StringBuilder();
                
                return queryString.Length > 0 ? queryString.ToString(1, queryString.Length - 1) : String.Empty;
            }

            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headerParameters = new Dictionary<string, object>();
                var csrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfToken != null)
                {
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfToken;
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
        /// Result of the update call. A 200 reply carries an UpdateOperationResultDataContract, the
        /// same type create returns with 201.
        /// </summary>
        public class UpdateAccessControlGroupResponses
        {
            public string WWW_Authenticate {get; internal set; }


            /// <summary>
            /// 200 (OK)
            ///
            /// The server successfully processed the request.
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server successfully processed the request.
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.OK) { return; }
                handler(Response200);
            }

            /// <summary>
            /// 400 (Bad Request)
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server could not process the request because it was malformed.
            /// </summary>
            public void PerformIfResponseIs400(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(Response400);
            }

            /// <summary>
            /// 403 (Forbidden)
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The authenticated user was not authorized to perform this request.
            /// </summary>
            public void PerformIfResponseIs403(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Forbidden) { return; }
                handler(Response403);
            }

            /// <summary>
            /// 404 (Not Found)
            ///
            /// The requested resource could not be found.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The requested resource could not be found.
            /// </summary>
            public void PerformIfResponseIs404(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.NotFound) { return; }
                handler(Response404);
            }

            /// <summary>
            /// 500 (Internal Server Error)
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The server has encountered an unexpected error.
            /// </summary>
            public void PerformIfResponseIs500(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// An invalid or expired session ID, or no session ID, was provided with this request.
            ///
            /// This request requires HTTP authorization.
            /// </summary>
            public void PerformIfResponseIs401(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Calls the handler if the response matches the condition specified in the
            /// method
            ///
            /// The request was directed to a server process that is shutting down and can no longer
            /// accept a request.
            /// </summary>
            public void PerformIfResponseIs410(Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (StatusCode != HttpStatusCode.Gone) { return; }
                handler(Response410);
            }

            /// <summary>
            /// Determines if a response code is a 2XX response
            /// </summary>
            /// <param name = "statusCode">The response's status code</param>
            /// <returns>True if the response was successful</returns>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                int successMinimum = 200;
                int successMaximum = 300;
                var parsedCode = (int) statusCode;
                return parsedCode >= successMinimum && parsedCode < successMaximum;
            }

            /// <summary>
            /// Calls the handler if the response matches the 2XX criteria
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response isn't a 2XX response
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(StatusCode))
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler if the response doesn't pass a status check
            /// </summary>
            /// <param name = "handler">The method to handle the request, accepting one parameter of type HttpStatusCode</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                bool found = false;
                if (StatusCode == HttpStatusCode.OK) { found = true; }
                if (StatusCode == HttpStatusCode.BadRequest) { found = true; }
                if (StatusCode == HttpStatusCode.Forbidden) { found = true; }
                if (StatusCode == HttpStatusCode.NotFound) { found = true; }
                if (StatusCode == HttpStatusCode.InternalServerError) { found = true; }
                if (StatusCode == HttpStatusCode.Unauthorized) { found = true; }
                if (StatusCode == HttpStatusCode.Gone) { found = true; }
                if (!found)
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Gets and sets the HTTP status code
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

    }
}
