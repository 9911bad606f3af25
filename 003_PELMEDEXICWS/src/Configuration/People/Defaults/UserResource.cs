/*
 * Retrieves the user defaults for the current session with one GET call and files the reply under
 * its HTTP status. GetDefaults has GetDefaultsRequestParameters build the URI and headers from
 * session parameters held by the shared IWebServiceUtility, then sends the request. A continuation
 * reads and disposes the response and fills a single GetDefaultsResponses. StatusCode is always
 * set, and a 200, 400, 401, 410 or 500 body is parsed into a UserDataContract or an
 * ErrorDataContract. Callers react through the Perform methods, each of which tests StatusCode
 * before running its handler.
 */
#pragma warning disable 1591
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using System.Net;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Configuration.People.Defaults
{
    /// <summary>
    /// Stores only the utility it is given; every GetDefaults call makes a fresh request and result
    /// object, so calls share no state.
    /// </summary>
    public class UserResource : IResource
    {
        #region Constructors

        /// <summary>
        /// Source of the session parameters, the URI builder and the HTTP call for every request
        /// this class makes.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public UserResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Validation and URI and header construction run before the task is created, so a null
        /// argument or a missing sessionId throws to the caller immediately.
        /// </summary>
        public Task<GetDefaultsResponses> GetDefaults(
            GetDefaultsRequestParameters requestParameters)
        {
            if (requestParameters == null) 
            {
                throw new ArgumentNullException("requestParameters");
            }

            const string requestMethod = "GET";

            // Updated by the continuation to the reply status as an int, which the switch then
            // uses.
            var statusCode = -1;

            try
            {
                var responses = new GetDefaultsResponses();

                // Throws ArgumentException when the session holds no string sessionId, so nothing
                // is sent.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var request = _WebServiceUtility.CallAsync(requestUri, requestMethod, null, headerParameters);

                // ExecuteSynchronously allows the parsing to run on the completing thread, and
                // CancellationToken.None means the continuation always runs after the call
                // finishes.
                return request.ContinueWith(t => {
                    // Rethrowing here faults the returned task, with the call's AggregateException
                    // wrapped in another AggregateException. A canceled call passes this check,
                    // and reading t.Result then throws.
                    if (t.IsFaulted) {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }
                    var response = t.Result;
                    // The response is disposed on leaving the block, once any branch that needs
                    // the body has read it as a string.
                    using (response) 
                    {
						// Storing StatusCode before reading the body lets the Perform methods work
						// even when no body gets parsed.
						responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch (statusCode) 
                        {
		                    case 200: {
                                var result200 = response.ReadResponseAsString();
                                // A null body returns a result whose StatusCode is 200 and whose
                                // Response200 is null, so PerformIfResponseIs200 receives null.
                                if (result200 == null) {
                                    break;
                                }
		                        var dataContract200 = UserDataContract.CreateFromJson(result200);
                                responses.Response200 = dataContract200;
		                        return responses;
                            }
    	                    // Each error status parses its body into an ErrorDataContract kept in
    	                    // the property matching that status.
    	                    case 500: {
                                var result500 = response.ReadResponseAsString();
                                if (result500 == null) {
                                    break;
                                }
		                        var dataContract500 = ErrorDataContract.CreateFromJson(result500);
                                responses.Response500 = dataContract500;
		                        return responses;
                            }
    	                    case 400: {
                                var result400 = response.ReadResponseAsString();
                                if (result400 == null) {
                                    break;
                                }
		                        var dataContract400 = ErrorDataContract.CreateFromJson(result400);
                                responses.Response400 = dataContract400;
		                        return responses;
                            }
				            case 401: {
                                // The header is read before the body, so a 401 with no body still
                                // carries its WWW-Authenticate value.
                                responses.WWW_Authenticate = response.GetHeader("WWW-Authenticate");
                                var result401 = response.ReadResponseAsString();
                                if (result401 != null) {
				                    var dataContract401 = ErrorDataContract.CreateFromJson(result401);
                                    responses.Response401 = dataContract401;
	                                return responses;
                                }
                                break;
                            }
    	                    case 410: {
                                var result410 = response.ReadResponseAsString();
                                if (result410 == null) {
                                    break;
                                }
		                        var dataContract410 = ErrorDataContract.CreateFromJson(result410);
                                responses.Response410 = dataContract410;
		                        return responses;
                            }
                        }
                        // Reached for statuses not listed in the switch and for listed statuses
                        // with a null body; a 404, for example, comes back with only StatusCode
                        // 404 set, so only PerformDefault and PerformOnFailureResponse handle it.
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
        /// Has no state: the URI and the headers are derived solely from session parameters read
        /// through the utility passed in.
        /// </summary>
        public class GetDefaultsRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;

                if (sessionId == null) {
                    throw new ArgumentException(
                        "Value for required parameter 'sessionId' was missing or of the wrong type.",
                        "sessionId");
                }

                // Uri.EscapeDataString stops a '/' or '?' in the session id from breaking the path
                // segment, and InvariantCulture keeps the formatting independent of culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/user", Uri.EscapeDataString(sessionId));
                
                var queryString = GetQueryString();

                var uri = webServiceUtility.CreateUri(path, queryString);

                return uri;
            }
            
            /// <summary>
            /// Always returns an empty string, as this request has no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = string.Empty;

                return queryString;
            }

            /// <summary>
            /// Each header is added only when its session parameter exists as a string, so the
            /// result can be an empty dictionary.
            /// </summary>
            internal IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string, object>();

                var InintokenCsrf = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (InintokenCsrf != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = InintokenCsrf;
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
        /// What one GetDefaults call produced: the status and, at most, the single parsed body for
        /// that status.
        /// </summary>
        public class GetDefaultsResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
    
            internal UserDataContract Response200 { get; set; }
            /// <summary>
            /// Runs the handler for status 200 even if the body was null; a null handler is skipped
            /// here, as in every Perform method.
            /// </summary>
            public void PerformIfResponseIs200(Action<UserDataContract> handler) {
                if (handler == null) {
                    return;
                }
                if (StatusCode != HttpStatusCode.OK) {
                    return;
                }
                handler(Response200);
            }

            internal ErrorDataContract Response500 { get; set; }
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }
                if (StatusCode != HttpStatusCode.InternalServerError) {
                    return;
                }
                handler(Response500);
            }

            internal ErrorDataContract Response400 { get; set; }
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }
                if (StatusCode != HttpStatusCode.BadRequest) {
                    return;
                }
                handler(Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }
                if (StatusCode != HttpStatusCode.Unauthorized) {
                    return;
                }
                handler(Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler) {
                if (handler == null) {
                    return;
                }
                if (StatusCode != HttpStatusCode.Gone) {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Any status from 200 to 299 counts as success: 204 does, while 304 and 401 do not.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var code = (int) statusCode;
                return code >= 200 && code < 300;
            }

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
            /// Fires for any non-2xx status, alongside any matching PerformIfResponseIs method; a
            /// 410 triggers both this method and PerformIfResponseIs410.
            /// </summary>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler) 
            {
                if (handler == null) 
                {
                    return;
                }

                if (!IsSuccessStatusCode(StatusCode)) 
                {
                    handler(StatusCode);
                }
            }

            /// <summary>
            /// Calls the handler only for statuses without their own PerformIfResponseIs method:
            /// 204 or 404 reach it, while 200 and 401 do not.
            /// </summary>
            public void PerformDefault(Action<HttpStatusCode> handler) 
            {
                if (handler == null) 
                {
                    return;
                }

                if (StatusCode == HttpStatusCode.OK || StatusCode == HttpStatusCode.InternalServerError || StatusCode == HttpStatusCode.BadRequest || StatusCode == HttpStatusCode.Unauthorized || StatusCode == HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Assigned from the reply by GetDefaults, and every Perform method decides from this
            /// value alone.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
#pragma warning restore 1591
