using System;
using System.Text;
using System.Globalization;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;


namespace PELMEDEX.ICWS.Configuration.People
{
    /// <summary>
    /// A resource representing the /configuration/statistic-parameter-groups/ endpoints
    /// </summary>
    public class StatisticParameterGroupsResource : IResource
    {
        #region Fields

        /// <summary>
        /// Utility methods for the web service
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Creates a new instance of the <see cref="StatisticParameterGroupsResource"/> instance
        /// </summary>
        /// <param name="webServiceUtility">Utility methods for the web service</param>
        public StatisticParameterGroupsResource(IWebServiceUtility webServiceUtility)
        {
            // The utility supplies session values, URI creation and the HTTP call for every
            // operation. A null value here only fails later, when an operation first uses it.
            _WebServiceUtility = webServiceUtility;
        }

        #endregion Constructors

        #region Operations

        /// <summary>
        /// Gets all the statistic parameter groups
        /// </summary>
        public Task<GetStatisticParameterGroupsResponses> GetStatisticParameterGroups(GetStatisticParameterGroupsRequestParameters requestParameters)
        {
            // A null parameter object is rejected at once, because every URI and header is derived
            // from it.
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            // This holds the numeric status for the branch checks. It starts at -1, which no HTTP
            // status uses, so no branch can match before a response has arrived.
            var statusCode = -1;
            
            // ArgumentException from GetUri, for a missing session id or id, is thrown
            // synchronously from this method, not through the returned task. The same applies to a
            // synchronous failure in CallAsync. The catch only rethrows, so these exceptions reach
            // the caller unchanged.
            try
            {
                // The responses object is created before the call and filled in by the
                // continuation. Each call to this method gets its own instance, so concurrent
                // calls do not share state.
                var responses = new GetStatisticParameterGroupsResponses();

                // The URI and headers are built before the call is started, so a missing session
                // id stops the request before anything is sent.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                

                // GET sends no body, so null is passed as the content.
                var webRequest = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);
                // The continuation runs synchronously on the thread that finished the call and
                // uses the default scheduler. It never captures a UI or request context, so
                // callers can wait on the result without deadlocking on that context. Passing
                // CancellationToken.None means the continuation always runs once the call ends.
                return webRequest.ContinueWith(
                    t => 
                    {
                        // A faulted call is thrown again from inside the continuation, so the
                        // returned task faults as well. The caller sees the original failure
                        // wrapped in an AggregateException. A generic exception is used only when
                        // the fault carries no exception.
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        // The using block disposes the web response on every path out of the
                        // continuation, including a failed JSON parse. Each branch must read its
                        // body inside this block, because the stream is gone afterwards.
                        using (var webResponse = t.Result)
                        {
                            // The status code is stored before any body is read. If a body is
                            // missing or its code is not listed below, the caller still gets the
                            // code and can fall back to PerformDefault or
                            // PerformOnFailureResponse.
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;
                            
                            // Each status branch returns only after it has parsed a body. When the
                            // body is null, control falls past the later checks, which cannot
                            // match the same code. It then reaches the final return with only
                            // StatusCode set, and the typed ResponseNNN property stays null.
                            if (statusCode == 200)
                            {
                                // The Content-Range header is captured before the body is read, so
                                // it is kept even when the body is null. It reports which slice of
                                // the list the server returned when a Range header was sent.
                                responses.Content_Range = webResponse.GetHeader("Content-Range");

                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    // A 200 answer holds the list contract, while the error codes
                                    // below hold ErrorDataContract. If the JSON is malformed, the
                                    // parser's exception escapes the continuation and faults the
                                    // task instead of producing a partial responses object.
                                    var response200 = StatisticParameterGroupsDataContract.CreateFromJson(responseAsString);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                            }

                            if (statusCode == 400)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }

                            if (statusCode == 401)
                            {
                                // On 401 the WWW-Authenticate header is copied before the body is
                                // read, so it survives even when the body is empty.
                                responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }

                            if (statusCode == 500)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }

                            if (statusCode == 410)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }

                            

                            // This is reached for any status code without a branch, such as 204 or
                            // 404 on this listing call, and for a listed code whose body was null.
                            // Only StatusCode, plus any header captured above, is set.
                            return responses;
                        }                        
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Create statistic parameter group
        /// </summary>
        public Task<CreateStatisticParameterGroupResponses> CreateStatisticParameterGroup(CreateStatisticParameterGroupRequestParameters requestParameters, StatisticParameterGroupDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            // The body is required for create; a null group is rejected before any URI is built.
            if (request == null)
                throw new ArgumentNullException("request");

            var statusCode = -1;
            
            try
            {
                var responses = new CreateStatisticParameterGroupResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                

                // The group is serialized to JSON before the call starts, so a serialization
                // failure is thrown synchronously rather than through the task.
                var webRequest = _WebServiceUtility.CallAsync(requestUri, "POST", request.SerializeToJson(), headerParameters);
                return webRequest.ContinueWith(
                    t => 
                    {
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        using (var webResponse = t.Result)
                        {
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;
                            
                            // Create reports success with 201 (Created), not 200. The body is an
                            // update-operation result rather than the group itself.
                            if (statusCode == 201)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response201 = UpdateOperationResultDataContract.CreateFromJson(responseAsString);
                                    responses.Response201 = response201;
                                    return responses;
                                }
                            }

                            if (statusCode == 400)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }

                            if (statusCode == 403)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                            }

                            if (statusCode == 500)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }

                            if (statusCode == 401)
                            {
                                // On 401 the WWW-Authenticate header is copied first, so it is
                                // kept even when the body is null.
                                responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }

                            if (statusCode == 410)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }

                            

                            // This is reached for unlisted codes, such as 200 or 404 from create,
                            // and for listed codes with a null body. Only StatusCode and possibly
                            // WWW_Authenticate are set.
                            return responses;
                        }                        
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Get a statistic parameter group that matches the id
        /// </summary>
        public Task<GetStatisticParameterGroupResponses> GetStatisticParameterGroup(GetStatisticParameterGroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            
            try
            {
                var responses = new GetStatisticParameterGroupResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                

                // Fetching a single group uses GET with no body. The id is carried in the URI
                // path.
                var webRequest = _WebServiceUtility.CallAsync(requestUri, "GET", null, headerParameters);
                return webRequest.ContinueWith(
                    t => 
                    {
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        using (var webResponse = t.Result)
                        {
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;
                            
                            if (statusCode == 200)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    // A single-group answer is parsed as the singular data
                                    // contract, not the list contract used by
                                    // GetStatisticParameterGroups.
                                    var response200 = StatisticParameterGroupDataContract.CreateFromJson(responseAsString);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                            }

                            if (statusCode == 400)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }

                            if (statusCode == 403)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                            }

                            if (statusCode == 404)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                            }

                            if (statusCode == 500)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }

                            if (statusCode == 401)
                            {
                                responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }

                            if (statusCode == 410)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }

                            

                            // Unlisted codes and listed codes with a null body end here, with only
                            // StatusCode set and possibly WWW_Authenticate.
                            return responses;
                        }                        
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Delete a statistic parameter group that matches the id
        /// </summary>
        public Task<DeleteStatisticParameterGroupResponses> DeleteStatisticParameterGroup(DeleteStatisticParameterGroupRequestParameters requestParameters)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            var statusCode = -1;
            
            try
            {
                var responses = new DeleteStatisticParameterGroupResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                

                // DELETE sends no body. Success is 204 (No Content), which has no branch here
                // because there is nothing to parse. A 204 therefore ends at the final return with
                // only StatusCode set.
                var webRequest = _WebServiceUtility.CallAsync(requestUri, "DELETE", null, headerParameters);
                return webRequest.ContinueWith(
                    t => 
                    {
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        using (var webResponse = t.Result)
                        {
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;
                            
                            // The error branches are checked in a different order than in the
                            // other operations. Each tests a single distinct code, so the order
                            // does not change the outcome.
                            if (statusCode == 403)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                            }

                            if (statusCode == 404)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                            }

                            if (statusCode == 500)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }

                            if (statusCode == 400)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }

                            if (statusCode == 401)
                            {
                                responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }

                            if (statusCode == 410)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }

                            

                            // This is also the normal exit for a successful 204 delete.
                            return responses;
                        }                        
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Update statistic parameter group
        /// </summary>
        public Task<UpdateStatisticParameterGroupResponses> UpdateStatisticParameterGroup(UpdateStatisticParameterGroupRequestParameters requestParameters, StatisticParameterGroupDataContract request)
        {
            if (requestParameters == null)
                throw new ArgumentNullException("requestParameters");

            // The body is required for update; a null group is rejected before any URI is built.
            if (request == null)
                throw new ArgumentNullException("request");

            var statusCode = -1;
            
            try
            {
                var responses = new UpdateStatisticParameterGroupResponses();

                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);
                

                // Update uses PUT with the serialized group as the full body. The target id comes
                // from the URI, not from the body.
                var webRequest = _WebServiceUtility.CallAsync(requestUri, "PUT", request.SerializeToJson(), headerParameters);
                return webRequest.ContinueWith(
                    t => 
                    {
                        if (t.IsFaulted)
                            throw t.Exception ?? new Exception("Unable to execute web service call");

                        using (var webResponse = t.Result)
                        {
                            responses.StatusCode = webResponse.StatusCode;
                            statusCode = (int)webResponse.StatusCode;
                            
                            if (statusCode == 200)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    // A successful update returns 200 with an update-operation
                                    // result, matching the contract that create returns with 201.
                                    var response200 = UpdateOperationResultDataContract.CreateFromJson(responseAsString);
                                    responses.Response200 = response200;
                                    return responses;
                                }
                            }

                            if (statusCode == 400)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response400 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response400 = response400;
                                    return responses;
                                }
                            }

                            if (statusCode == 403)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response403 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response403 = response403;
                                    return responses;
                                }
                            }

                            if (statusCode == 404)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response404 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response404 = response404;
                                    return responses;
                                }
                            }

                            if (statusCode == 500)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response500 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response500 = response500;
                                    return responses;
                                }
                            }

                            if (statusCode == 401)
                            {
                                responses.WWW_Authenticate = webResponse.GetHeader("WWW-Authenticate");

                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response401 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response401 = response401;
                                    return responses;
                                }
                            }

                            if (statusCode == 410)
                            {
                                var responseAsString = webResponse.ReadResponseAsString();
                                if (responseAsString != null)
                                {
                                    var response410 = ErrorDataContract.CreateFromJson(responseAsString);
                                    responses.Response410 = response410;
                                    return responses;
                                }
                            }

                            

                            // Unlisted codes and listed codes with a null body end here, with only
                            // StatusCode set and possibly WWW_Authenticate.
                            return responses;
                        }                        
                    },
                    CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (Exception ex)
            {
                throw;
            }
        }

        #endregion Operations

        #region Operation Request Parameters

        /// <summary>
        /// Parameters for the GetStatisticParameterGroups request
        /// </summary>
        public class GetStatisticParameterGroupsRequestParameters
        {
            
            /// <summary>
            /// Range (respectively offset and limit) in the format __X-XX or __N
            /// </summary>
            public RangeParameter Range { get; set; }
            

            

            /// <summary>
            /// Selects a set of specific properties in the results, formatted as a comma-separated list. The system always retrieves the ID; additional properties are retrieved on a best-effort basis
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// Filters the results of the list based on field values in the form of a boolean expressions
            /// </summary>
            public string Where { get; set; }

            /// <summary>
            /// Sorts the results based on a list of fields and whether they&#39;re sorted in ascending or descending order
            /// </summary>
            public string OrderBy { get; set; }

            /// <summary>
            /// RightsFilter
            /// </summary>
            public string RightsFilter { get; set; }


            /// <summary>
            /// Gets a complete URI based on the given parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            // The session id comes from the session store and must be a string. A missing value or
            // a value of another type throws ArgumentException before any request is made.
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionIdValue == null)
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            
                
                // The session id is percent-escaped, so characters such as '/' or '?' cannot
                // change the path. An id "a/b" becomes "a%2Fb". The format uses the invariant
                // culture, so the result does not depend on the thread culture.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/statistic-parameter-groups", 
                    Uri.EscapeDataString(sessionIdValue));
                
                
                

                // CreateUri joins the relative path with the query string, which is empty when no
                // options are set.
                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for the URI based on the non-null parameters
            /// </summary>
            private string GetQueryString() 
            {
                // Each present option is appended with a leading '&'. The first character is
                // dropped at the end, so the pieces join without a leading separator.
                var queryStringBuilder = new StringBuilder();
                
                
                // Only non-null options are sent. An empty string is still sent as "select=" with
                // no value.
                if (Select != null)
                        queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                if (Where != null)
                        queryStringBuilder.AppendFormat("&where={0}", Uri.EscapeDataString(Where));
                if (OrderBy != null)
                        queryStringBuilder.AppendFormat("&orderBy={0}", Uri.EscapeDataString(OrderBy));
                if (RightsFilter != null)
                        queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                
                
                // This drops the leading '&'. With Select="id" and OrderBy="name", the builder
                // holds "&select=id&orderBy=name" (23 characters). ToString(1, 22) returns
                // "select=id&orderBy=name".
                if (queryStringBuilder.Length > 0)
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);

                // With no options set, an empty string is returned rather than a lone "?" or "&".
                return string.Empty;
            }

            /// <summary>
            /// Gets a dictionary of custom headers based on the given parameters and service
            /// </summary>
            /// <param name="webServiceUtility">Service used to read cookies and CSRF token</param>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // A new dictionary is built per request, so headers from one call never leak into
                // another.
                var headerParameters = new Dictionary<string, object>();

                // The anti-forgery token is read from the session and sent only when it is a
                // string. When it is absent, the header is left out, and the server may answer
                // with an error code.
                var csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderValue;

                // The session cookie is forwarded as a raw Cookie header when present. Without it,
                // the server cannot tie the request to the session.
                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;
                
                
                
                
                // The Range value is added as an object and not as a string. How it is written to
                // the header is left to the web service utility.
                var rangeValue = Range;
                if (rangeValue != null)
                    headerParameters["Range"] = rangeValue;
                
 
               return headerParameters;
            }
        }

        /// <summary>
        /// Parameters for the CreateStatisticParameterGroup request
        /// </summary>
        public class CreateStatisticParameterGroupRequestParameters
        {
            

            /// <summary>
            /// Gets a complete URI based on the given parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            // Create needs the session id. It is missing, or of the wrong type, the call throws
            // ArgumentException before anything is sent.
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionIdValue == null)
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            
                
                // The session id is escaped into the collection path; create has no id segment.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/statistic-parameter-groups", 
                    Uri.EscapeDataString(sessionIdValue));
                
                
                

                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for the URI based on the non-null parameters
            /// </summary>
            private string GetQueryString() 
            {
                // Create has no query options, so the builder stays empty and the empty string is
                // always returned.
                var queryStringBuilder = new StringBuilder();
                
                
                
                
                
                
                
                if (queryStringBuilder.Length > 0)
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Gets a dictionary of custom headers based on the given parameters and service
            /// </summary>
            /// <param name="webServiceUtility">Service used to read cookies and CSRF token</param>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Create sends only the token and cookie headers; it has no Range option.
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;
                
                
                
                
                
 
               return headerParameters;
            }
        }



        /// <summary>
        /// Parameters for the GetStatisticParameterGroup request
        /// </summary>
        public class GetStatisticParameterGroupRequestParameters
        {
            

            /// <summary>
            /// The ID of the statistic parameter group to get
            /// </summary>
            public string Id { get; set; }

            

            /// <summary>
            /// Selects a set of specific properties in the results, formatted as a comma-separated list. The system always retrieves the ID; additional properties are retrieved on a best-effort basis
            /// </summary>
            public string Select { get; set; }

            /// <summary>
            /// RightsFilter
            /// </summary>
            public string RightsFilter { get; set; }


            /// <summary>
            /// Gets a complete URI based on the given parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            // Reading one group requires both the session id and the group id. The session id is
            // checked first, so a missing session is reported even when the id is also missing.
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionIdValue == null)
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            // A null Id throws ArgumentException. An empty Id passes this check and yields a path
            // that ends in "/".
            var idValue = Id;
            if (idValue == null)
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                
                // Both segments are escaped separately. An id containing '/' stays one segment and
                // cannot address a different resource.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/statistic-parameter-groups/{1}", 
                    Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(idValue));
                
                
                

                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for the URI based on the non-null parameters
            /// </summary>
            private string GetQueryString() 
            {
                // Only Select and RightsFilter apply to a single group. The rules for null values
                // and the leading '&' are the same as for the list request.
                var queryStringBuilder = new StringBuilder();
                
                
                if (Select != null)
                        queryStringBuilder.AppendFormat("&select={0}", Uri.EscapeDataString(Select));
                if (RightsFilter != null)
                        queryStringBuilder.AppendFormat("&rightsFilter={0}", Uri.EscapeDataString(RightsFilter));
                
                
                // This removes the leading '&'. For example, "&select=id" (10 characters) becomes
                // "select=id".
                if (queryStringBuilder.Length > 0)
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Gets a dictionary of custom headers based on the given parameters and service
            /// </summary>
            /// <param name="webServiceUtility">Service used to read cookies and CSRF token</param>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // No Range header is sent for a single group; only the token and cookie are sent.
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;
                
                
                
                
                
 
               return headerParameters;
            }
        }

        /// <summary>
        /// Parameters for the DeleteStatisticParameterGroup request
        /// </summary>
        public class DeleteStatisticParameterGroupRequestParameters
        {
            /// <summary>
            /// The ID of the statistic parameter group to delete
            /// </summary>
            public string Id { get; set; }

            

            

            /// <summary>
            /// Gets a complete URI based on the given parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            // Delete requires both the session id and the group id, checked in that order.
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionIdValue == null)
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            // A null Id throws ArgumentException before the request. This stops a DELETE from
            // being sent to the collection path.
            var idValue = Id;
            if (idValue == null)
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                
                // The id is escaped into its own path segment, so it cannot point the DELETE at
                // another resource.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/statistic-parameter-groups/{1}", 
                    Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(idValue));
                
                
                

                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for the URI based on the non-null parameters
            /// </summary>
            private string GetQueryString() 
            {
                // Delete takes no query options, so the result is always the empty string.
                var queryStringBuilder = new StringBuilder();
                
                
                
                
                
                
                
                if (queryStringBuilder.Length > 0)
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Gets a dictionary of custom headers based on the given parameters and service
            /// </summary>
            /// <param name="webServiceUtility">Service used to read cookies and CSRF token</param>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Delete sends only the token and cookie headers.
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;
                
                
                
 
               return headerParameters;
            }
        }

        /// <summary>
        /// Parameters for the UpdateStatisticParameterGroup request
        /// </summary>
        public class UpdateStatisticParameterGroupRequestParameters
        {
            /// <summary>
            /// The ID of the statistic parameter group to update
            /// </summary>
            public string Id { get; set; }

            

            

            /// <summary>
            /// Gets a complete URI based on the given parameters.
            /// </summary>
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
            // Update requires both the session id and the group id, checked in that order.
            var sessionIdValue = webServiceUtility.GetSessionParameter("sessionId") as string;
            if (sessionIdValue == null)
                throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
            // A null Id throws ArgumentException before the request. This stops a PUT from being
            // sent to the collection path.
            var idValue = Id;
            if (idValue == null)
					throw new ArgumentException("Value for required parameter 'id' was missing or of the wrong type.", "id");
                
                // The id is escaped into its own path segment, the same way as for get and delete.
                var requestUri = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/statistic-parameter-groups/{1}", 
                    Uri.EscapeDataString(sessionIdValue), Uri.EscapeDataString(idValue));
                
                
                

                return webServiceUtility.CreateUri(requestUri, GetQueryString());
            }

            /// <summary>
            /// Gets the query string for the URI based on the non-null parameters
            /// </summary>
            private string GetQueryString() 
            {
                // Update takes no query options, so the result is always the empty string.
                var queryStringBuilder = new StringBuilder();
                
                
                
                
                
                
                
                if (queryStringBuilder.Length > 0)
                    return queryStringBuilder.ToString(1, queryStringBuilder.Length - 1);

                return string.Empty;
            }

            /// <summary>
            /// Gets a dictionary of custom headers based on the given parameters and service
            /// </summary>
            /// <param name="webServiceUtility">Service used to read cookies and CSRF token</param>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                // Update sends only the token and cookie headers.
                var headerParameters = new Dictionary<string, object>();

                var csrfTokenHeaderValue = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (csrfTokenHeaderValue != null)
                    headerParameters["PELMEDEX-ICWS-CSRF-Token"] = csrfTokenHeaderValue;

                var cookieValue = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (cookieValue != null)
                    headerParameters["Cookie"] = cookieValue;
                
                
                
                
 
               return headerParameters;
            }
        }

        #endregion Operation Request Parameters

        #region Operation Responses

        /// <summary>Response for the GetStatisticParameterGroups operation</summary>
        public class GetStatisticParameterGroupsResponses
        {
            

            /// <summary>
            /// This is set only when the list call returned 200. It stays null for all other codes.
            /// </summary>
            public string Content_Range { get; internal set; }

            /// <summary>
            /// 200 (Success)
            /// </summary>
            internal StatisticParameterGroupsDataContract Response200 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 200 (Success)
            /// </summary>
            public void PerformIfResponseIs200(Action<StatisticParameterGroupsDataContract> handler)
            {
                // A null handler is ignored rather than thrown, so callers can pass handlers for
                // only the codes they care about.
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // The handler can receive null when the 200 answer had no body, because StatusCode
                // is set even when no body was parsed.
                handler(Response200);
            }

            /// <summary>
            /// 400 (BadRequest)
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 400 (BadRequest)
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                // The handler can receive null when the 400 answer had no body.
                handler(Response400);
            }

            /// <summary>
            /// 500 (InternalServerError)
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 500 (InternalServerError)
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 401 (Unauthorized)
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 410 (Gone)
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Determines whether HTTPS status code is in the 200s
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                // The cast gives the raw numeric code. A code with no named enum member, such as
                // 299, is still classified correctly.
                var intStatusCode = (int) statusCode;
                // The range is half-open. For example, 204 counts as success, while 300 and above
                // count as failure.
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was successful
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(IsSuccessStatusCode(StatusCode))) return;
                // Success and failure are decided only by the numeric range, not by which typed
                // body was parsed. A 204 on the list call counts as success even though it has no
                // branch.
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was unsuccessful
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // Every code outside 200–299 goes to the failure handler, including the listed
                // error codes. A caller using both this method and the per-code handlers will see
                // the same response twice.
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was NOT one of: 
            /// 200 (Successful), 400 (BadRequest), 500 (InternalServerError), 401 (Unauthorized), 410 (Gone)
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list must match the codes that have PerformIfResponseIsNNN methods. If a
                // new branch is added, its code must be added here, or PerformDefault will also
                // fire for it.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code of the response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// This is set only on 401, from the server's authentication challenge header, and is
            /// null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
        }

        /// <summary>Response for the CreateStatisticParameterGroup operation</summary>
        public class CreateStatisticParameterGroupResponses
        {
            

            /// <summary>
            /// 201 (Created)
            /// </summary>
            internal UpdateOperationResultDataContract Response201 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 201 (Created)
            /// </summary>
            public void PerformIfResponseIs201(Action<UpdateOperationResultDataContract> handler)
            {
                // A null handler is ignored.
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Created) return;
                // The handler can receive null when the 201 answer had no body.
                handler(Response201);
            }

            /// <summary>
            /// 400 (BadRequest)
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 400 (BadRequest)
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// 403 (Forbidden)
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 403 (Forbidden)
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// 500 (InternalServerError)
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 500 (InternalServerError)
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 401 (Unauthorized)
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 410 (Gone)
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Determines whether HTTPS status code is in the 200s
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int) statusCode;
                // The range is half-open: 201 counts as success.
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was successful
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(IsSuccessStatusCode(StatusCode))) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was unsuccessful
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was NOT one of: 
            /// 201 (Created), 400 (BadRequest), 403 (Forbidden), 500 (InternalServerError), 401 (Unauthorized), 410 (Gone)
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list must stay in step with the per-code handlers and the create branches.
                if (StatusCode == HttpStatusCode.Created || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code of the response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// This is set only on 401 and is null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
        }

        /// <summary>Response for the GetStatisticParameterGroup operation</summary>
        public class GetStatisticParameterGroupResponses
        {
            

            /// <summary>
            /// 200 (Success)
            /// </summary>
            internal StatisticParameterGroupDataContract Response200 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 200 (Success)
            /// </summary>
            public void PerformIfResponseIs200(Action<StatisticParameterGroupDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // The handler can receive null when the 200 answer had no body.
                handler(Response200);
            }

            /// <summary>
            /// 400 (BadRequest)
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 400 (BadRequest)
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// 403 (Forbidden)
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 403 (Forbidden)
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// 404 (NotFound)
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 404 (NotFound)
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                // The handler can receive null when the 404 answer had no body.
                handler(Response404);
            }

            /// <summary>
            /// 500 (InternalServerError)
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 500 (InternalServerError)
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 401 (Unauthorized)
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 410 (Gone)
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Determines whether HTTPS status code is in the 200s
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int) statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was successful
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(IsSuccessStatusCode(StatusCode))) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was unsuccessful
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was NOT one of: 
            /// 200 (Successful), 400 (BadRequest), 403 (Forbidden), 404 (NotFound), 500 (InternalServerError), 401 (Unauthorized), 410 (Gone)
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list must stay in step with the per-code handlers and the get branches.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code of the response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// This is set only on 401 and is null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
        }

        /// <summary>Response for the DeleteStatisticParameterGroup operation</summary>
        public class DeleteStatisticParameterGroupResponses
        {
            /// <summary>
            /// This is set only on 401 and is null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }

            /// <summary>
            /// 204 (NoContent)
            /// </summary>
            public void PerformIfResponseIs204(Action handler)
            {
                // The 204 handler takes no argument, because no body is parsed for No Content.
                if (handler == null) return;
                // This depends only on StatusCode. A 204 fires the handler even though the delete
                // continuation has no branch for it.
                if (StatusCode != HttpStatusCode.NoContent) return;
                handler();
            }

            /// <summary>
            /// 403 (Forbidden)
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 403 (Forbidden)
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// 404 (NotFound)
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 404 (NotFound)
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            /// <summary>
            /// 500 (InternalServerError)
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 500 (InternalServerError)
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// 400 (BadRequest)
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 400 (BadRequest)
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// 401 (Unauthorized)
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 401 (Unauthorized)
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 410 (Gone)
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Determines whether HTTPS status code is in the 200s
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int) statusCode;
                // The range is half-open: 204 counts as success.
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was successful
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(IsSuccessStatusCode(StatusCode))) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was unsuccessful
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was NOT one of: 
            /// 204 (NoContent), 403 (Forbidden), 404 (NotFound), 500 (InternalServerError), 400 (BadRequest), 401 (Unauthorized), 410 (Gone)
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // 204 is in this list even though it has no parsing branch. A successful delete
                // therefore never reaches PerformDefault.
                if (StatusCode == HttpStatusCode.NoContent || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code of the response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>Response for the UpdateStatisticParameterGroup operation</summary>
        public class UpdateStatisticParameterGroupResponses
        {
            

            /// <summary>
            /// 200 (Successful)
            /// </summary>
            internal UpdateOperationResultDataContract Response200 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 200 (Successful)
            /// </summary>
            public void PerformIfResponseIs200(Action<UpdateOperationResultDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.OK) return;
                // The handler can receive null when the 200 answer had no body.
                handler(Response200);
            }

            /// <summary>
            /// 400 (BadRequest)
            /// </summary>
            internal ErrorDataContract Response400 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 400 (BadRequest)
            /// </summary>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.BadRequest) return;
                handler(Response400);
            }

            /// <summary>
            /// 403 (Forbidden)
            /// </summary>
            internal ErrorDataContract Response403 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 403 (Forbidden)
            /// </summary>
            public void PerformIfResponseIs403(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Forbidden) return;
                handler(Response403);
            }

            /// <summary>
            /// 404 (NotFound)
            /// </summary>
            internal ErrorDataContract Response404 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 404 (NotFound)
            /// </summary>
            public void PerformIfResponseIs404(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.NotFound) return;
                handler(Response404);
            }

            /// <summary>
            /// 500 (InternalServerError)
            /// </summary>
            internal ErrorDataContract Response500 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 500 (InternalServerError)
            /// </summary>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.InternalServerError) return;
                handler(Response500);
            }

            /// <summary>
            /// 401 (Unauthorized)
            /// </summary>
            internal ErrorDataContract Response401 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 401 (Unauthorized)
            /// </summary>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Unauthorized) return;
                handler(Response401);
            }

            /// <summary>
            /// 410 (Gone)
            /// </summary>
            internal ErrorDataContract Response410 { get; set; }

            /// <summary>
            /// Invoke the specified handler if and only if the response is 410 (Gone)
            /// </summary>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) return;
                if (StatusCode != HttpStatusCode.Gone) return;
                handler(Response410);
            }

            /// <summary>
            /// Determines whether HTTPS status code is in the 200s
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var intStatusCode = (int) statusCode;
                return intStatusCode >= 200 && intStatusCode < 300;
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was successful
            /// </summary>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (!(IsSuccessStatusCode(StatusCode))) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was unsuccessful
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                if (IsSuccessStatusCode(StatusCode)) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Invokes the specified handler if and only if the response was NOT one of: 
            /// 200 (Successful), 400 (BadRequest), 403 (Forbidden), 404 (NotFound), 500 (InternalServerError), 401 (Unauthorized), 410 (Gone)
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) return;
                // This list must stay in step with the per-code handlers and the update branches.
                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Forbidden || StatusCode == HttpStatusCode.NotFound || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone) return;
                handler(StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code of the response
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }

            /// <summary>
            /// This is set only on 401 and is null otherwise.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
        }
        #endregion Operation Responses
    }
}
