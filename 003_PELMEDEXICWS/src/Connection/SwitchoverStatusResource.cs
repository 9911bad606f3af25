using System;
using System.Collections.Generic;
using System.Net;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using PELMEDEX.WebServices.Core;
using PELMEDEX.ICWS.Common;

namespace PELMEDEX.ICWS.Connection
{
    #region Resource

    /// <summary>
    /// Connection Service - Switchover Status resource
    /// <para>This resource can be used to determine if a switchover is currently being performed and, if so, information about the switchover.</para>
    /// </summary>
    public class SwitchoverStatusResource : IResource
    {
        #region Constructors

        private readonly IWebServiceUtility _WebServiceUtility;
        /// <summary>
        /// Initializes a new instance of the <see cref="SwitchoverStatusResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility">A web services invocation utility that is able to call URIs and return responses.</param>
        public SwitchoverStatusResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        #endregion

        #region GET switchover-status

        /// <summary>
        /// The request parameters for the GetSwitchoverStatus resource.
        /// </summary>
        public class GetSwitchoverStatusRequestParameters
        {
            internal Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                // The session id comes from the utility's session state, not from these
                // parameters. A missing value, or a value that is not a string, throws before any
                // request is sent.
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null) { throw new ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId"); }
                // The id is escaped because it becomes a path segment. For example, "a/b" becomes
                // "a%2Fb", so it cannot add a segment of its own.
                var uriPath = String.Format(CultureInfo.InvariantCulture, "/icws/{0}/connection/switchover-status", Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(uriPath, GetQueryString());
            }

            private string GetQueryString()
            {
                return string.Empty;
            }

            internal IDictionary<string,object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var headers = new Dictionary<string,object>();

                // Each header is sent only when its session value is a string. A missing value
                // leaves the header out instead of sending an empty one.
                var pelmedexIcwsCsrfToken = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (pelmedexIcwsCsrfToken != null)
                {
                    headers["PELMEDEX-ICWS-CSRF-Token"] = pelmedexIcwsCsrfToken;
                }

                var icwsSessionCookie = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (icwsSessionCookie != null)
                {
                    headers["Cookie"] = icwsSessionCookie;
                }

                return headers;
            }
                        
        }

        /// <summary>
        /// Response object containing all possible responses from the GetSwitchoverStatus resource.
        /// <para>Calls to the GetSwitchoverStatus method will return as a task of this type, and the caller can examine the response to determine how the request was handled.</para>
        /// </summary>
        public class GetSwitchoverStatusResponses
        {
            /// <summary>
            /// Filled only for a 401 reply, and set whether or not that reply has a body. For any
            /// other status it stays null.
            /// </summary>
            public string WWW_Authenticate { get; internal set; }
            internal SwitchoverStatusDataContract Response200 { get; set; }
            /// <summary>
            /// If the HTTP status code of the result is 200, the handler callback is executed with the response result being the parameter.
            /// </summary>
            /// <param name="handler">A callback method that will handle the SwitchoverStatusDataContract object.</param>
            public void PerformIfResponseIs200(Action<SwitchoverStatusDataContract> handler)
            {
                // A null handler is ignored rather than thrown on, so callers can pass only the
                // callbacks they care about.
                if (handler == null) { return; }
                if (this.StatusCode != HttpStatusCode.OK) { return; }
                handler(this.Response200);
            }

            

            internal ErrorDataContract Response400 { get; set; }
            /// <summary>
            /// If the HTTP status code of the result is 400, the handler callback is executed with the response result being the parameter.
            /// </summary>
            /// <param name="handler">A callback method that will handle the ErrorDataContract object.</param>
            public void PerformIfResponseIs400(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != HttpStatusCode.BadRequest) { return; }
                handler(this.Response400);
            }

            internal ErrorDataContract Response401 { get; set; }
            /// <summary>
            /// If the HTTP status code of the result is 401, the handler callback is executed with the response result being the parameter.
            /// </summary>
            /// <param name="handler">A callback method that will handle the ErrorDataContract object.</param>
            public void PerformIfResponseIs401(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != HttpStatusCode.Unauthorized) { return; }
                handler(this.Response401);
            }

            internal ErrorDataContract Response410 { get; set; }
            /// <summary>
            /// If the HTTP status code of the result is 410, the handler callback is executed with the response result being the parameter.
            /// </summary>
            /// <param name="handler">A callback method that will handle the ErrorDataContract object.</param>
            public void PerformIfResponseIs410(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != HttpStatusCode.Gone) { return; }
                handler(this.Response410);
            }

            internal ErrorDataContract Response500 { get; set; }
            /// <summary>
            /// If the HTTP status code of the result is 500, the handler callback is executed with the response result being the parameter.
            /// </summary>
            /// <param name="handler">A callback method that will handle the ErrorDataContract object.</param>
            public void PerformIfResponseIs500(Action<ErrorDataContract> handler)
            {
                if (handler == null) { return; }
                if (this.StatusCode != HttpStatusCode.InternalServerError) { return; }
                handler(this.Response500);
            }

            /// <summary>
            /// Only 200 through 299 count as success. Any other code goes to the failure handler,
            /// despite its summary mentioning only 4XX and 5XX.
            /// </summary>
            private bool IsSuccessStatusCode(HttpStatusCode statusCode)
            {
                var numericCode = (int)statusCode;
                return numericCode >= 200 && numericCode < 300;
            }

            /// <summary>
            /// If the HTTP status code of the result is 2XX, the handler callback is executed.
            /// </summary>
            /// <param name="handler">A callback method that will handle success statuses.</param>
            public void PerformOnSuccessResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// If the HTTP status code of the result is 4XX or 5XX, the handler callback is executed.
            /// </summary>
            /// <param name="handler">A callback method that will handle failure statuses.</param>
            public void PerformOnFailureResponse(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                if (!IsSuccessStatusCode(this.StatusCode))
                {
                    handler(this.StatusCode);
                }
            }

            /// <summary>
            /// If none of the other response status codes were defined, a default catcher method may perform an action.
            /// </summary>
            /// <param name="handler">A default callback method that will catch all other responses.</param>
            public void PerformDefault(Action<HttpStatusCode> handler)
            {
                if (handler == null) { return; }
                // Every code handled by a PerformIfResponseIs method, including 401, must appear
                // here, or PerformDefault would also run for it.
                if (this.StatusCode == HttpStatusCode.OK ||
                    this.StatusCode == HttpStatusCode.BadRequest ||
                    this.StatusCode == HttpStatusCode.Unauthorized ||
                    this.StatusCode == HttpStatusCode.Gone ||
                    this.StatusCode == HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(this.StatusCode);
            }

            /// <summary>
            /// Gets the HTTP status code for the request.
            /// </summary>
            public HttpStatusCode StatusCode { get; set; }
        }

        /// <summary>
        /// Returns a switchover status. If a switchover is being performed, information is provided about the number of successful switches and the number of failures. If no switchover is being performed, only the 'result' header is returned.
        /// </summary>
        /// <param name="requestParameters">The request parameter data contract containing the request parameters.</param>
        /// <returns>Returns a task of the response object, <see cref="GetSwitchoverStatusResponses"/>.</returns>
        public Task<GetSwitchoverStatusResponses> GetSwitchoverStatus(GetSwitchoverStatusRequestParameters requestParameters)
        {
            // A null argument throws right away on the calling thread, not through the returned
            // task.
            if (requestParameters == null) { throw new ArgumentNullException("requestParameters"); }

            var statusCode = -1;
            try
            {
                var responses = new GetSwitchoverStatusResponses();
                // GetUri runs before the call starts, so a missing sessionId throws here
                // synchronously. It is rethrown unchanged below.
                var uri = requestParameters.GetUri(_WebServiceUtility);

                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the reply be parsed on the thread that completed the
                // call when possible. TaskScheduler.Default keeps it off any UI context captured
                // by the caller.
                return responseTask.ContinueWith(t =>
                {
                    // A faulted call rethrows its AggregateException, so the returned task faults
                    // and no response object is produced.
                    if (t.IsFaulted)
                    {
                        throw (t.Exception ?? new Exception("Unable to execute web service call"));
                    }

                    var result = t.Result;
                    // The reply is disposed when the continuation leaves, so headers and body must
                    // be read inside this block.
                    using (result)
                    {

                        // The status code is set before any body is read. A status with no case
                        // below, or a null body, still returns an object whose StatusCode tells
                        // the caller what happened.
                        responses.StatusCode = result.StatusCode;
                        statusCode = (int)result.StatusCode;
                        switch (statusCode)
                        {
                            case 200:
                                var response200 = result.ReadResponseAsString();
                                // A null body breaks out and returns with Response200 left null,
                                // so a 200 handler can receive null.
                                if (response200 != null)
                                {
                                    var deserializedObject = SwitchoverStatusDataContract.CreateFromJson(response200);
                                    responses.Response200 = deserializedObject;
                                    return responses;
                                }
                                break;
                            case 400:
                                var response400 = result.ReadResponseAsString();
                                if (response400 != null)
                                {
                                    var deserializedObject = ErrorDataContract.CreateFromJson(response400);
                                    responses.Response400 = deserializedObject;
                                    return responses;
                                }
                                break;
                            case 401:
                                // The header is read before the body so that it is kept even when
                                // the 401 reply has no body.
                                responses.WWW_Authenticate = result.GetHeader("WWW-Authenticate");
                                var response401 = result.ReadResponseAsString();
                                if (response401 != null)
                                {
                                    var deserializedObject = ErrorDataContract.CreateFromJson(response401);
                                    responses.Response401 = deserializedObject;
                                    return responses;
                                }
                                break;
                            case 410:
                                var response410 = result.ReadResponseAsString();
                                if (response410 != null)
                                {
                                    var deserializedObject = ErrorDataContract.CreateFromJson(response410);
                                    responses.Response410 = deserializedObject;
                                    return responses;
                                }
                                break;
                            case 500:
                                var response500 = result.ReadResponseAsString();
                                if (response500 != null)
                                {
                                    var deserializedObject = ErrorDataContract.CreateFromJson(response500);
                                    responses.Response500 = deserializedObject;
                                    return responses;
                                }
                                break;
                        }
                        // Reached for unlisted codes and null bodies. Only StatusCode, and for 401
                        // WWW_Authenticate, is set here.
                        return responses;
                    }
                }, CancellationToken.None, TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
            // Only catch exceptions if you can handle them. Logging is not handling an exception.
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

    }

    #endregion
}
