/*
 * Requests the schedule defaults for the current session with a single GET and sorts the reply by
 * status code. GetDefaults takes the URI and headers from GetDefaultsRequestParameters, which
 * reads them from session parameters through the shared IWebServiceUtility, and then sends the
 * call. A continuation reads and disposes the response and fills one GetDefaultsResponses. It
 * always sets StatusCode, and for 200, 400, 401, 410 and 500 it parses the body into a
 * ScheduleDataContract or an ErrorDataContract. Callers choose a branch with the Perform methods,
 * which compare StatusCode before calling their handler.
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
    /// Keeps only the injected utility; each GetDefaults call creates its own request and result,
    /// so calls do not share state.
    /// </summary>
    public class ScheduleResource : IResource
    {
        #region Constructors

        /// <summary>
        /// Provides the session parameters, URI creation and the HTTP call used by every request in
        /// this class.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        public ScheduleResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion

        #region Methods

        /// <summary>
        /// The null check and the URI and header building happen synchronously, so their exceptions
        /// reach the caller directly rather than through the returned task.
        /// </summary>
        public Task<GetDefaultsResponses> GetDefaults(
            GetDefaultsRequestParameters requestParameters)
        {
            if (requestParameters == null) 
            {
                throw new ArgumentNullException("requestParameters");
            }

            const string requestMethod = "GET";

            // Set inside the continuation to the numeric status of the reply; the switch below
            // branches on it.
            var statusCode = -1;

            try
            {
                var responses = new GetDefaultsResponses();

                // Throws ArgumentException if no string sessionId is stored in the session, before
                // anything is sent.
                var requestUri = requestParameters.GetUri(_WebServiceUtility);
                var headerParameters = requestParameters.GetHeaderParameters(_WebServiceUtility);

                var request = _WebServiceUtility.CallAsync(requestUri, requestMethod, null, headerParameters);

                // With ExecuteSynchronously the parsing can run on the thread that finishes the
                // call, and CancellationToken.None ensures the continuation runs once the call
                // ends.
                return request.ContinueWith(t => {
                    // Rethrowing a faulted call faults the returned task as well, nesting the
                    // original AggregateException inside a new one. A canceled call is not
                    // faulted, so it passes this check and reading t.Result throws instead.
                    if (t.IsFaulted) {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }
                    var response = t.Result;
                    // Disposes the response at the end of the block, after any branch that needs
                    // the body has read it.
                    using (response) 
                    {
						// StatusCode is recorded first, so the Perform methods have a status to
						// test even when no body is parsed.
						responses.StatusCode = response.StatusCode;
                        statusCode = (int) response.StatusCode;
                        switch (statusCode) 
                        {
		                    case 200: {
                                var result200 = response.ReadResponseAsString();
                                // With a null body, Response200 stays null while StatusCode is
                                // 200, so PerformIfResponseIs200 hands null to its handler.
                                if (result200 == null) {
                                    break;
                                }
		                        var dataContract200 = ScheduleDataContract.CreateFromJson(result200);
                                responses.Response200 = dataContract200;
		                        return responses;
                            }
    	                    // The error statuses each turn their body into an ErrorDataContract
    	                    // stored under the property for that status.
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
                                // The WWW-Authenticate value is captured before the body is
                                // checked, so it survives a 401 reply with no body.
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
                        // Reached for unlisted statuses and for listed ones with a null body. A
                        // 404, for example, yields StatusCode 404 and all Response properties
                        // null, so only PerformDefault and PerformOnFailureResponse act on it.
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
        /// Holds no values itself: the URI and the headers are built only from session parameters
        /// read through the given utility.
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

                // Escaping the session id with Uri.EscapeDataString keeps any '/' or '?' from
                // splitting the path, and InvariantCulture keeps the formatting culture-neutral.
                var path = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/schedule", Uri.EscapeDataString(sessionId));
                
                var queryString = GetQueryString();

                var uri = webServiceUtility.CreateUri(path, queryString);

                return uri;
            }
            
            /// <summary>
            /// Returns an empty string in every case, since this request has no query parameters.
            /// </summary>
            private string GetQueryString()
            {
                var queryString = string.Empty;

                return queryString;
            }

            /// <summary>
            /// A header is included only when its session parameter is present as a string; with
            /// neither present, the dictionary is empty.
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
        /// Outcome of one GetDefaults call: the status plus at most one parsed body, the one
        /// belonging to that status.
        /// </summary>
        public class GetDefaultsResponses
        {
            /// <summary>
            /// Set only when the reply is a 401, taken from its WWW-Authenticate header.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
    
            internal ScheduleDataContract Response200 { get; set; }
            /// <summary>
            /// Calls the handler for status 200 even when the body was null. A null handler does
            /// nothing here and in the other Perform methods.
            /// </summary>
            public void PerformIfResponseIs200(Action<ScheduleDataContract> handler) {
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
            /// Counts any status from 200 to 299 as success: 204 qualifies, while 304 and 401 do
            /// not.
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
            /// Fires for every status outside 2xx, including statuses that have their own
            /// PerformIfResponseIs method; a 500 triggers both this method and
            /// PerformIfResponseIs500.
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
            /// Calls the handler only for statuses with no dedicated PerformIfResponseIs method:
            /// 204 or 404 reach it, while 200 and 400 do not.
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
            /// Set by GetDefaults from the reply; each Perform method bases its decision on this
            /// value alone.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }
        #endregion
    }
}
#pragma warning restore 1591
