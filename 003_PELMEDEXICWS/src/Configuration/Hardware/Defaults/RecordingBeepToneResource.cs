/*
 * Retrieves the server's default recording beep tone configuration for the current session with a
 * single HTTP GET and maps the reply onto a typed result. The nested request parameters class
 * pulls the session id, CSRF token and cookie out of the IWebServiceUtility session state to form
 * the path and headers. GetDefaults issues the call, and its continuation parses the body by
 * status code into a GetDefaultsResponses instance. Callers read that instance through its Perform
 * callbacks, each gated on a status code or range. The session must already contain a "sessionId"
 * value.
 */
using System.Threading.Tasks;

using PELMEDEX.ICWS.Common;
using PELMEDEX.WebServices.Core;

namespace PELMEDEX.ICWS.Configuration.Hardware.Defaults
{
    /// <summary>
    /// Default settings used when creating new recording beep tone configuration objects.
    /// </summary>
    public class RecordingBeepToneResource : IResource
    {
        /// <summary>
        /// All session lookups, URI creation and the HTTP transport for GetDefaults go through this
        /// utility.
        /// </summary>
        private readonly IWebServiceUtility _WebServiceUtility;

        /// <summary>
        /// Creates a new instance of the <see cref="RecordingBeepToneResource"/> class.
        /// </summary>
        /// <param name="webServiceUtility"></param>
        public RecordingBeepToneResource(IWebServiceUtility webServiceUtility)
        {
            _WebServiceUtility = webServiceUtility;
        }

        /// <summary>
        /// Default settings used when creating new recording beep tone configuration objects.
        /// </summary>
        /// <returns>A task that represents the underlying web service call. Once the task has been completed, check the response object for properties that contain response data.</returns>
        public Task<GetDefaultsResponses> GetDefaults(
            GetDefaultsRequestParameters requestParameters)
        {
            int statusCode = -1;
            // The null check throws before any task exists, so this error is raised directly by
            // the call and never appears as a faulted task.
            if (requestParameters == null)
            {
                throw new global::System.ArgumentNullException("requestParameters");
            }

            // Errors from GetUri, GetHeaderParameters or CallAsync are rethrown unchanged by the
            // catch below, so they surface synchronously to the caller rather than inside the
            // returned task.
            try
            {
                // The continuation writes into this object and returns it, so it becomes the
                // result of the returned task.
                var responses =
                    new GetDefaultsResponses();
                // Raises ArgumentException at this point when no string "sessionId" is stored in
                // the session.
                var uri = requestParameters.GetUri(_WebServiceUtility);
                var headers = requestParameters.GetHeaderParameters(_WebServiceUtility);
                // A GET with a null body; only the CSRF token and cookie headers that exist in the
                // session are sent.
                var responseTask = _WebServiceUtility.CallAsync(uri, "GET", null, headers);

                // ExecuteSynchronously lets the mapping run inline on the completing thread where
                // possible. TaskScheduler.Default avoids inheriting a caller's scheduler, and
                // CancellationToken.None means the continuation cannot be cancelled on its own.
                return responseTask.ContinueWith(
                    t =>
                    {
                        // Rethrowing faults the returned task, and its fault then wraps the call's
                        // own AggregateException. A cancelled call is not caught here; the
                        // t.Result read below throws for it instead.
                        if (t.IsFaulted)
                        {
                            throw t.Exception ?? new global::System.Exception("Unable to execute web service call");
                        }

                        var rawResponse = t.Result;

                        // The response is disposed after its status, header and body are copied,
                        // whether the block returns normally or a parse throws.
                        using (rawResponse)
                        {
                            // Recorded first so StatusCode is set for every outcome, including
                            // codes with no case and empty bodies.
                            responses.StatusCode = rawResponse.StatusCode;

                            statusCode = (int)rawResponse.StatusCode;
                            // Bodies are parsed only for 200, 500, 400, 401 and 410. Any other
                            // status, for example 403, leaves just StatusCode set and is handled
                            // through PerformDefault.
                            switch (statusCode)
                            {
                                case 200:
                                {

                                    // If the body is null the case breaks, so StatusCode is OK
                                    // while Response200 stays null and a 200 handler is passed
                                    // null.
                                    var strResult = rawResponse.ReadResponseAsString();
                                    if (strResult != null)
                                    {
                                        // An exception from CreateFromJson leaves the continuation
                                        // and becomes the fault of the returned task.
                                        var dataContract = RecordingBeepToneDataContract.CreateFromJson(strResult);
                                        responses.Response200 = dataContract;
                                        return responses;
                                    }
                                    break;
                                }

                                // Each error case (500, 400, 401, 410) turns the body into an
                                // ErrorDataContract held in the property matching that code.
                                case 500:
                                {

                                    var strResult = rawResponse.ReadResponseAsString();
                                    if (strResult != null)
                                    {
                                        var error = ErrorDataContract.CreateFromJson(strResult);
                                        responses.Response500 = error;
                                        return responses;
                                    }
                                    break;
                                }

                                case 400:
                                {

                                    var strResult = rawResponse.ReadResponseAsString();
                                    if (strResult != null)
                                    {
                                        var error = ErrorDataContract.CreateFromJson(strResult);
                                        responses.Response400 = error;
                                        return responses;
                                    }
                                    break;
                                }

                                case 401:
                                {
                                    // Captured ahead of the body so the header survives a null 401
                                    // body that breaks out of the case.
                                    responses.WWW_Authenticate = rawResponse.GetHeader("WWW-Authenticate");

                                    var strResult = rawResponse.ReadResponseAsString();
                                    if (strResult != null)
                                    {
                                        var error = ErrorDataContract.CreateFromJson(strResult);
                                        responses.Response401 = error;
                                        return responses;
                                    }
                                    break;
                                }

                                case 410:
                                {

                                    var strResult = rawResponse.ReadResponseAsString();
                                    if (strResult != null)
                                    {
                                        var error = ErrorDataContract.CreateFromJson(strResult);
                                        responses.Response410 = error;
                                        return responses;
                                    }
                                    break;
                                }
                            }   // switch

                            // The fallback return for unhandled statuses and null bodies; only
                            // StatusCode, plus the WWW-Authenticate header for a 401, may be
                            // filled.
                            return responses;
                        }   // using
                    },  // ContinueWith delegate
                    global::System.Threading.CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously,
                    TaskScheduler.Default);
            }
            catch (global::System.Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// A parameters class that is used in the call to the GetDefaults method.
        /// </summary>
        /// <remarks>This class is autogenerated.</remarks>
        public class GetDefaultsRequestParameters
        {
            /// <summary>
            /// A session value that is not a string is treated as absent by the "as string" cast.
            /// The id is percent-encoded, so "x/y" yields
            /// "/icws/x%2Fy/configuration/defaults/recording-beep-tone".
            /// </summary>
            internal global::System.Uri GetUri(IWebServiceUtility webServiceUtility)
            {
                var sessionId = webServiceUtility.GetSessionParameter("sessionId") as string;
                if (sessionId == null)
                {
                    throw new global::System.ArgumentException("Value for required parameter 'sessionId' was missing or of the wrong type.", "sessionId");
                }
                var resourcePath = global::System.String.Format(global::System.Globalization.CultureInfo.InvariantCulture, "/icws/{0}/configuration/defaults/recording-beep-tone", global::System.Uri.EscapeDataString(sessionId));
                return webServiceUtility.CreateUri(resourcePath, GetQueryString());
            }

            /// <summary>
            /// Builds a Query String from the query parameters passed as part of this instance of the call.
            /// </summary>
            /// <remarks>This method is autogenerated.</remarks>
            private string GetQueryString()
            {
                // Nothing is appended, so the result is an empty string; TrimEnd('&') would drop
                // the separator trailing the last appended parameter.
                var qs = new global::System.Text.StringBuilder();
                return qs.ToString().TrimEnd('&');
            }

            /// <summary>
            /// A header is added only when its session value is a string; otherwise it is omitted
            /// from the request rather than sent as an empty value.
            /// </summary>
            internal global::System.Collections.Generic.IDictionary<string, object> GetHeaderParameters(IWebServiceUtility webServiceUtility)
            {
                var dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                var parameter_3 = webServiceUtility.GetSessionParameter("PELMEDEX-ICWS-CSRF-Token") as string;
                if (parameter_3 != null)
                {
                    dictionary["PELMEDEX-ICWS-CSRF-Token"] = parameter_3;
                }
                var parameter_4 = webServiceUtility.GetSessionParameter("Cookie") as string;
                if (parameter_4 != null)
                {
                    dictionary["Cookie"] = parameter_4;
                }
                return dictionary;
            }
        }

        /// <summary>
        /// Represents the available responses for the GetDefaults method.
        /// </summary>
        /// <remarks>This class is autogenerated.</remarks>
        public class GetDefaultsResponses
        {

            /// <summary>
            /// Gets the operative WWW-authentictate header value from the 401 response.
            /// </summary>
            public string WWW_Authenticate
            {
                get;
                // Only the 401 case in GetDefaults assigns this, so it remains null for every
                // other status.
                internal set;
            }
            /// <summary>
            /// Non-null only after a 200 whose body was present; it is internal, so callers read it
            /// via PerformIfResponseIs200.
            /// </summary>
            internal RecordingBeepToneDataContract Response200 { get; set; }

            /// <summary>
            /// Invokes handler with Response200 only when StatusCode is OK; a null handler or a
            /// different status does nothing. The 500, 400, 401 and 410 variants repeat this with
            /// their own status and property.
            /// </summary>
            public void PerformIfResponseIs200(global::System.Action<RecordingBeepToneDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.OK)
                {
                    return;
                }
                handler(Response200);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response500 { get; set; }

            public void PerformIfResponseIs500(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.InternalServerError)
                {
                    return;
                }
                handler(Response500);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response400 { get; set; }

            public void PerformIfResponseIs400(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.BadRequest)
                {
                    return;
                }
                handler(Response400);
            }
            /// <summary>
            /// Can be null while StatusCode is Unauthorized if the body was null, even though
            /// WWW_Authenticate may have been captured.
            /// </summary>
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response401 { get; set; }

            public void PerformIfResponseIs401(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Unauthorized)
                {
                    return;
                }
                handler(Response401);
            }
            internal PELMEDEX.ICWS.Common.ErrorDataContract Response410 { get; set; }

            public void PerformIfResponseIs410(global::System.Action<PELMEDEX.ICWS.Common.ErrorDataContract> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode != global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(Response410);
            }

            /// <summary>
            /// Any code from 200 through 299 counts as success: 201 gives true, while 301 and 404
            /// give false.
            /// </summary>
            private bool IsSuccessStatusCode(global::System.Net.HttpStatusCode statusCode)
            {
                var numericStatus = (int)statusCode;
                return (numericStatus >= 200 && numericStatus < 300);
            }

            /// <summary>
            /// Fires for every 2xx code, not only 200, and hands the handler the status code
            /// instead of the parsed body.
            /// </summary>
            public void PerformOnSuccessResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// The negation of the success check, so exactly one of this method and
            /// PerformOnSuccessResponse calls a non-null handler. An unset StatusCode is 0 and
            /// falls here.
            /// </summary>
            public void PerformOnFailureResponse(global::System.Action<global::System.Net.HttpStatusCode> handler)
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
            /// Runs the handler only for statuses GetDefaults has no case for: 403 calls
            /// handler(403), while the five parsed codes return early. Keep this list in line with
            /// the switch in GetDefaults.
            /// </summary>
            public void PerformDefault(global::System.Action<global::System.Net.HttpStatusCode> handler)
            {
                if (handler == null)
                {
                    return;
                }

                if (StatusCode == global::System.Net.HttpStatusCode.OK || StatusCode == global::System.Net.HttpStatusCode.InternalServerError || StatusCode == global::System.Net.HttpStatusCode.BadRequest || StatusCode == global::System.Net.HttpStatusCode.Unauthorized || StatusCode == global::System.Net.HttpStatusCode.Gone)
                {
                    return;
                }
                handler(StatusCode);
            }

            /// <summary>
            /// Gets or sets the HTTP status code of the response message.
            /// </summary>
            public global::System.Net.HttpStatusCode StatusCode { get; set; }
        }
    }
}
