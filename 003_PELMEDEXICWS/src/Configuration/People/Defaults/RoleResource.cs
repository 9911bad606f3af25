/*
 * Fetches the role defaults for the current session with one GET request and sorts the reply by
 * HTTP status. GetDefaults asks GetDefaultsRequestParameters for the URI and headers, which are
 * built from session parameters held by the shared IWebServiceUtility. It then sends the call and
 * attaches a continuation that reads and disposes the response. The continuation fills one
 * GetDefaultsResponses object: it always sets StatusCode, and for 200, 400, 401, 410 and 500 it
 * parses the body into a RoleDataContract or an ErrorDataContract. Callers then pick a branch
 * through the Perform methods, each of which checks StatusCode before calling its handler.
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
    /// Holds only the utility passed in; each GetDefaults call builds its own request and result
    /// object, so separate calls share no state here.
    /// </summary>
    public class RoleResource : IResource
    {
        #region Constructors

        /// <summary>
        /// Supplies the session parameters, builds the URI and performs the HTTP call; every
        /// request made by this class goes through it.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public RoleResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The argument check and URI building run before any task exists, so a null argument or a
        /// missing sessionId throws straight to the caller instead of faulting the returned task.
        /// </summary>
        public Task<GetDefaultsResponses> GetDefaults(
            GetDefaultsRequestParameters requestParameters)
        {
            if (requestParameters == null) 
            {
                throw new ArgumentNullException("requestParameters");
            }

            const string requestMethod = "GET";

            // The continuation overwrites this with the integer form of the reply status, and the
            // switch below branches on that value.
            var statusCode = -1;

            try
            {
                var responses = new GetDefaultsResponses();

                // Throws ArgumentException when the session holds no string sessionId; no request
                // is sent in that case.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var request = _WebServiceUtility.CallAsync(requestUri, requestMethod, null, headerParameters);

                // ExecuteSynchronously lets the parsing run on the thread that completes the call
                // where possible, and CancellationToken.None means the continuation runs whenever
                // the call ends.
                return request.ContinueWith(t => {
                    // A faulted call is rethrown here, so the returned task faults too, with the
                    // original AggregateException wrapped inside another one. A canceled call is
                    // not faulted, so it passes this check and reading t.Result below throws
                    // instead.
                    if (t.IsFaulted) {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }
                    var response = t.Result;
                    // The response is disposed when this block exits, after each branch that needs
                    // the body has read it as a string.
                    using (response) 
                    {
						// StatusCode is stored before any body is read, so the Perform methods
						// still work when no case matches or the body is null.
						responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch (statusCode) 
                        {
		                    case 200: {
                                var result200 = response.ReadResponseAsString();
                                // A null body leaves Response200 null but still returns with
                                // StatusCode 200, so PerformIfResponseIs200 passes null to its
                                // handler.
                                if (result200 == null) {
                                    break;
                                }
		                        var dataContract200 = RoleDataContract.CreateFromJson(result200);
                                responses.Response200 = dataContract200;
		                        return responses;
                            }
    	                    // Each error status parses its body into an ErrorDataContract and
    	                    // stores it in the property named for that status.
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
                                // The challenge header is stored before the body check, so it is
                                // kept even when the 401 reply has no body.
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
                        // Reached for statuses the switch does not list and for listed statuses
                        // with a null body. For example, a 404 returns only StatusCode 404 with
                        // every Response property null, which PerformDefault and
                        // PerformOnFailureResponse then handle.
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
        /// Has no fields of its own: the URI and the headers come entirely from session parameters
        /// read through the utility it is given.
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

                // Uri.EscapeDataString keeps characters such as '/' or '?' in the session id
                // inside one path segment, and InvariantCulture makes the formatting independent
                // of the current culture.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/role", Uri.EscapeDataString(sessionId));
                
                var queryString = GetQueryString();

                var uri = webServiceUtility.CreateUri(path, queryString);

                return uri;
            }
            
            /// <summary>
            /// Always returns an empty string, because this request takes no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = string.Empty;

                return queryString;
            }

            /// <summary>
            /// A header is added only when its session parameter exists and is a string, so the
            /// dictionary may be empty.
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
        /// Result of one GetDefaults call: StatusCode plus at most one parsed body, the one
        /// matching that status, read through the Perform methods.
        /// </summary>
        public class GetDefaultsResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, from that reply's WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
    
            internal RoleDataContract Response200 { get; set; }
            /// <summary>
            /// Calls the handler whenever StatusCode is 200, even if the body was null; a null
            /// handler is ignored, as in every Perform method here.
            /// </summary>
            public void PerformIfResponseIs200(Action<RoleDataContract> handler) {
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
            /// Treats the whole 2xx range as success: 204 passes, while 304 and 401 do not.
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
            /// Covers every status outside 2xx, including ones that have a dedicated
            /// PerformIfResponseIs method, so a 400 triggers both this method and
            /// PerformIfResponseIs400.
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
            /// Calls the handler only for statuses that have no dedicated PerformIfResponseIs
            /// method: 204 or 404 reach it, while 200 and 410 do not.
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
            /// GetDefaults assigns this from the reply, and every Perform method decides from this
            /// value alone.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
#pragma warning restore 1591
